/*
 * Checks that a new main window sizes its sheet panel from the media size at ScreenScaleFactor.
 * Parallel test runs are off for the assembly, so tests that share PrintMgr's static fields and
 * saved user settings don't run at once.
 */
using System.Drawing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrintMgr
{
    public class PrintMgrTests
    {
        [Fact]
        public void WindowShowsTheA3SheetAtTheScreenScale()
        {
            using (PrintMgr window = new PrintMgr())
            {
                window.Show();
                // 420 x 297 mm in media units at 0.5 pixels each
                Assert.Equal(new Size(793, 561), window.MediaPage.Size);
                Assert.True(window.MediaPage.Visible);
            }
        }
    }
}
