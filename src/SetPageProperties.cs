/*
 * Dialog for one page's scale and its left and top position in millimetres. SetPageInfo has to be
 * called before the form loads, because Load reads the page through m_pageInfo. OK applies the
 * scale, then the left position, then the top position, each step at once to the page and to the
 * shared PrintMgr.PageControl handles. The layout is flagged as changed only when all three steps
 * succeed.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace PrintMgr
{
    public partial class SetPageProperties : Form
    {
        private PrintDocumentPage m_pageInfo;

        public SetPageProperties()
        {
            InitializeComponent();
        }

        private void SetPageProperties_Load(object sender, EventArgs e)
        {
            // Positions are stored in media units and shown in millimetres with one decimal; the
            // scale field shows only ScaleX, to three decimals.
            textBox_leftShift.Text = PrintMgr.MediaToMM(m_pageInfo.PagePosition.Left).ToString("0.#", CultureInfo.InvariantCulture);
            textBox_topShift.Text = PrintMgr.MediaToMM(m_pageInfo.PagePosition.Top).ToString("0.#", CultureInfo.InvariantCulture);
            textBox_scale.Text = m_pageInfo.ScaleX.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Only the reference is kept, so the edits made in OK change this same page object.
        /// </summary>
        public void SetPageInfo(ref PrintDocumentPage pageInfo)
        {
            m_pageInfo = pageInfo;
        }

        public void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The one parsed value goes to both axes, so a page with different X and Y scales
                // ends up with equal ones.
                double newScale = double.Parse(textBox_scale.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
                m_pageInfo.UpdatePageScales(newScale, newScale, PageControlPosition.BottomRight);
                PrintMgr.PageControl.PositionCropHandles();
                m_pageInfo.GenerateDocumentPagePreview();
                m_pageInfo.ResizePageViewByClip();
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Chybně zadané měřítko.",
                                                     "Chyba v zadání", MessageBoxButtons.OK,
                                                     MessageBoxIcon.Error);
                return;
            }
            // A parse failure here or in the next step returns with the earlier steps already
            // applied and the dialog still open.
            try
            {
                // The text is read as millimetres and converted to media units before it replaces
                // PagePosition.Left.
                double newX = PrintMgr.MMToMedia(double.Parse(textBox_leftShift.Text, NumberStyles.Float, CultureInfo.InvariantCulture));
                m_pageInfo.PagePosition.Left = newX;
                PrintMgr.PageControl.PositionCropHandles();
                m_pageInfo.GenerateDocumentPagePreview();
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Chybně zadaný posun od levého okraje.",
                                                     "Chyba v zadání", MessageBoxButtons.OK,
                                                     MessageBoxIcon.Error);
                return;
            }
            try
            {
                double newY = PrintMgr.MMToMedia(double.Parse(textBox_topShift.Text, NumberStyles.Float, CultureInfo.InvariantCulture));
                m_pageInfo.PagePosition.Top = newY;
                PrintMgr.PageControl.PositionCropHandles();
                m_pageInfo.GenerateDocumentPagePreview();
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Chybně zadaný posun od horního okraje.",
                                                     "Chyba v zadání", MessageBoxButtons.OK,
                                                     MessageBoxIcon.Error);
                return;
            }
            PrintMgr.LayoutChanged();
            this.Close();
        }
    }
}
