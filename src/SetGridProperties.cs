/*
 * Dialog that shows and edits the global grid snapping settings held on PrintMgr. Load copies them
 * into the controls, and OK parses them back, turns off snapping for any non-positive step, saves
 * the settings and closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace PrintMgr
{
    public partial class SetGridProperties : Form
    {
        public SetGridProperties()
        {
            InitializeComponent();
        }

        private void SetGridProperties_Load(object sender, EventArgs e)
        {
            checkBox_horizontalStep.Checked = PrintMgr.SnapToGrid_X;
            // Invariant culture with "0.#" shows at most one decimal, so 5.0 appears as "5" and
            // 2.5 as "2.5".
            textBox_horizontalStep.Text = PrintMgr.xGrid.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture);
            checkBox_verticalStep.Checked = PrintMgr.SnapToGrid_Y;
            textBox_verticalStep.Text = PrintMgr.yGrid.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture);
        }

        public void buttonOK_Click(object sender, EventArgs e)
        {
            // Values are stored as soon as they are parsed, so if the vertical step fails to
            // parse, the horizontal checkbox and step are already written; the dialog then stays
            // open.
            try
            {
                PrintMgr.SnapToGrid_X = checkBox_horizontalStep.Checked;
                PrintMgr.xGrid = double.Parse(textBox_horizontalStep.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                PrintMgr.SnapToGrid_Y = checkBox_verticalStep.Checked;
                PrintMgr.yGrid = double.Parse(textBox_verticalStep.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Chybně nastavený rozměr mřížky.",
                                                     "Chyba v zadání", MessageBoxButtons.OK,
                                                     MessageBoxIcon.Error);
                return;
            }

            // A step of 0 or less keeps its value but turns snapping off on that axis.
            if (PrintMgr.xGrid <= 0)
            {
                PrintMgr.SnapToGrid_X = false;
            }
            if (PrintMgr.yGrid <= 0)
            {
                PrintMgr.SnapToGrid_Y = false;
            }

            PrintMgr.SaveSettings();
            this.Close();
        }
    }
}
