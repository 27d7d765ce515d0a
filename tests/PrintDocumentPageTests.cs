/*
 * Checks the page geometry: that GetPagePosition recovers the media position from the box bounds
 * set by ResizePageViewByClip, that UpdatePageScales holds one point fixed on the media, that the
 * box size uses each axis scale, and that the properties dialog shows millimetres. Each test
 * starts from the same clip, position and scale of 2.
 */
using System.Windows.Forms;
using Xunit;

namespace PrintMgr
{
    /// <summary>
    /// Pages built here have no document, so no WPF type is touched.
    /// </summary>
    public class PrintDocumentPageTests
    {
        /// <summary>
        /// The clip spans 360 by 280 media units (380 - 20 by 290 - 10), at position (100, 60) with
        /// both scales 2.
        /// </summary>
        private static PrintDocumentPage NewPage()
        {
            PrintDocumentPage page = new PrintDocumentPage();
            page.PagePosition.Left = 100;
            page.PagePosition.Top = 60;
            page.PageClip.Left = 20;
            page.PageClip.Top = 10;
            page.PageClip.Right = 380;
            page.PageClip.Bottom = 290;
            page.ScaleX = page.ScaleY = 2;
            page.PictureBox = new PictureBox();
            return page;
        }

        [Fact]
        public void GetPagePositionUndoesResizePageViewByClip()
        {
            PrintDocumentPage page = NewPage();
            page.ResizePageViewByClip();
            // Zeroing the position first means the asserted 100 and 60 can only come from the box
            // bounds.
            page.PagePosition.Left = page.PagePosition.Top = 0;

            PrintMgr.GetPagePosition(page);

            Assert.Equal(100, page.PagePosition.Left);
            Assert.Equal(60, page.PagePosition.Top);
        }

        /// <summary>
        /// The point of the clip given as fractions of its width and height stays in place on the
        /// media while the scale changes.
        /// </summary>
        [Theory]
        [InlineData(PageControlPosition.Top, 0.5, 1)]
        [InlineData(PageControlPosition.Bottom, 0.5, 0)]
        [InlineData(PageControlPosition.Left, 1, 0.5)]
        [InlineData(PageControlPosition.Right, 0, 0.5)]
        [InlineData(PageControlPosition.BottomRight, 0, 0)]
        [InlineData(PageControlPosition.TopRight, 0, 1)]
        [InlineData(PageControlPosition.BottomLeft, 1, 0)]
        public void UpdatePageScalesKeepsTheEdgeOppositeTheDraggedBorder(PageControlPosition border, double fixedX, double fixedY)
        {
            PrintDocumentPage page = NewPage();
            // Worked example for Top, where fixedX is 0.5 and fixedY is 1. This gives x = 200 and
            // y = 290, the middle of the bottom edge. Before the scale drops to 0.5, that point
            // sits at media (100 + 200*2, 60 + 290*2) = (500, 640).
            double x = page.PageClip.Left + (page.PageClip.Right - page.PageClip.Left) * fixedX;
            double y = page.PageClip.Top + (page.PageClip.Bottom - page.PageClip.Top) * fixedY;
            double mediaX = page.PagePosition.Left + x * page.ScaleX;
            double mediaY = page.PagePosition.Top + y * page.ScaleY;

            page.UpdatePageScales(0.5, 0.5, border);

            Assert.Equal(0.5, page.ScaleX);
            Assert.Equal(0.5, page.ScaleY);
            // Precision 9 tolerates rounding in the recomputed position.
            Assert.Equal(mediaX, page.PagePosition.Left + x * page.ScaleX, 9);
            Assert.Equal(mediaY, page.PagePosition.Top + y * page.ScaleY, 9);
        }

        [Fact]
        public void BoxSizeFollowsTheScaleOfEachAxis()
        {
            PrintDocumentPage page = NewPage();
            page.ScaleY = 1;

            page.ResizePageViewByClip();

            // Width is 360 clip units times ScaleX 2 times ScreenScaleFactor 0.5. Height is 280
            // times ScaleY 1 times 0.5, which gives 140.
            Assert.Equal(360, page.PictureBox.Width);
            Assert.Equal(140, page.PictureBox.Height);
            Assert.Equal(140, page.GetHeightInPixels());
        }

        [Fact]
        public void PagePropertiesShowThePositionInMillimetresAndTheScale()
        {
            PrintDocumentPage page = NewPage();
            // At 25.4 mm per 96 units, 48 and 96 media units are 12.7 and 25.4 mm.
            page.PagePosition.Left = 48;
            page.PagePosition.Top = 96;
            page.ScaleX = page.ScaleY = 1.25;

            using (SetPageProperties dialog = new SetPageProperties())
            {
                dialog.SetPageInfo(ref page);
                dialog.Show();

                // Expected texts use a dot as decimal separator.
                Assert.Equal("12.7", dialog.Controls["textBox_leftShift"].Text);
                Assert.Equal("25.4", dialog.Controls["textBox_topShift"].Text);
                Assert.Equal("1.25", dialog.Controls["textBox_scale"].Text);
            }
        }
    }
}
