/*
 * Drives the grid dialog through the main window's menu. A WinForms timer supplies the input,
 * because the menu click blocks until the dialog closes. Steps run one per tick on the UI thread.
 * After the last step, each tick closes the newest open form until the click returns and the
 * window and timer are disposed.
 */
using System.Globalization;
using System.Windows.Forms;
using Xunit;

namespace PrintMgr
{
    public class SetGridPropertiesTests
    {
        /// <summary>
        /// The last entry of Application.OpenForms is taken as the newest open form.
        /// </summary>
        private static Form TopForm()
        {
            return Application.OpenForms[Application.OpenForms.Count - 1];
        }

        /// <summary>
        /// Opens the grid dialog from the window's menu and runs one step a timer tick, so that
        /// the dialog and its message boxes run between them; what is left open is closed.
        /// </summary>
        private static void RunGridDialog(params MethodInvoker[] steps)
        {
            using (PrintMgr window = new PrintMgr())
            using (Timer timer = new Timer())
            {
                window.Show();
                int next = 0;
                // 200 ms lets the dialog open before the first step runs.
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    if (next < steps.Length)
                        steps[next++]();
                    else
                        TopForm().Close();
                };
                timer.Start();
                ((ToolStripMenuItem)window.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();
            }
        }

        private static void EnterGrid(string horizontalStep, string verticalStep)
        {
            Form dialog = TopForm();
            ((CheckBox)dialog.Controls["checkBox_horizontalStep"]).Checked = true;
            dialog.Controls["textBox_horizontalStep"].Text = horizontalStep;
            ((CheckBox)dialog.Controls["checkBox_verticalStep"]).Checked = true;
            dialog.Controls["textBox_verticalStep"].Text = verticalStep;
            // The OK click is posted rather than run directly, so this tick handler returns before
            // the click's effects run.
            dialog.BeginInvoke(new MethodInvoker(((Button)dialog.Controls["button_OK"]).PerformClick));
        }

        /// <summary>
        /// The steps are shown and read with a dot whatever the user's culture.
        /// </summary>
        [Theory]
        [InlineData("5", true, "en-US")]
        [InlineData("0", false, "cs-CZ")]
        public void OkStoresTheGridAndItComesBackAtTheNextStart(string horizontalStep, bool snapX, string culture)
        {
            Settings saved = new Settings();
            // A yGrid of -1 is saved first, so a 7.5 read back later can only have been stored by
            // this run's OK.
            saved.yGrid = -1;
            saved.Save();
            CultureInfo userCulture = CultureInfo.CurrentCulture;
            // cs-CZ uses a comma as decimal separator, so "7.5" must still be read with a dot
            // under it.
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            try
            {
                RunGridDialog(delegate { EnterGrid(horizontalStep, "7.5"); });
            }
            finally
            {
                CultureInfo.CurrentCulture = userCulture;
            }

            // The statics are set to values the dialog doesn't store. A fresh window's constructor
            // then reloads them from Settings, which shows the values were saved.
            PrintMgr.SnapToGrid_X = PrintMgr.SnapToGrid_Y = false;
            PrintMgr.xGrid = PrintMgr.yGrid = -1;
            new PrintMgr().Dispose();
            Assert.Equal(snapX, PrintMgr.SnapToGrid_X);
            // The "0" case expects SnapToGrid_X false even though its check box was ticked.
            Assert.Equal(double.Parse(horizontalStep), PrintMgr.xGrid);
            Assert.True(PrintMgr.SnapToGrid_Y);
            Assert.Equal(7.5, PrintMgr.yGrid);
        }

        [Fact]
        public void StepThatIsNotANumberShowsTheMessageAndTheDialogStays()
        {
            string caption = null;
            bool dialogOpen = false;
            // Step two reads the caption of the newest form and closes that form. Step three, on
            // the next tick, checks that the grid dialog is on top again.
            RunGridDialog(delegate { EnterGrid("abc", "7.5"); },
                          delegate { caption = TopForm().Text; TopForm().Close(); },
                          delegate { dialogOpen = TopForm() is SetGridProperties; });

            Assert.Equal("Chyba v zadání", caption);
            Assert.True(dialogOpen);
        }
    }
}
