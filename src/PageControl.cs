/*
 * Places eight small buttons around a page view, at the corners and edge midpoints of the page's
 * clip rectangle, and turns left-button drags on them into either crop or scale changes. The
 * buttons are siblings of the page view in its parent's Controls, and PageControlView keeps them
 * by position index. MouseDown records the grab point. MouseMove finds the handle's position
 * through GetCropType and, depending on m_sizeMode, edits PageInfo.PageClip or the page scales.
 * MouseUp ends the drag and snaps every handle back to its computed place. PositionCropHandle
 * derives each handle's screen spot from PageInfo, so it has to run after any change to the clip,
 * the scale or the page position.
 */
using System.Drawing;
using System.Windows.Forms;

using PrintMgr;

namespace PrintMgr
{
    /// <summary>
    /// PageControl underlayer (invisibly) to PageView user control
    /// Provides richer input from the user to the page and its crop handles
    /// 
    /// </summary>
    public class PageControl
    {
        /// <summary>
        /// One slot per handle, indexed by (int)PageControlPosition; a slot becomes null after
        /// HideCropHandles and is filled again only by ShowCropHandles.
        /// </summary>
        public Control[] PageControlView = new Control[8];
        public Control PageView = null;
        public PrintDocumentPage PageInfo = null;
        public Control Parent;

        // Crop mode
        public Control TopLeft;
        public Control Top;
        public Control TopRight;
        public Control Left;
        public Control Right;
        public Control BottomLeft;
        public Control Bottom;
        public Control BottomRight;
        /// <summary>
        /// Smallest height or width in pixels that scale mode lets the page reach; a drag that
        /// would go below it is ignored without any change.
        /// </summary>
        private const int m_minimumPageSize = 30;
        /// <summary>
        /// Drag state shared by the three mouse handlers: it is set by a left-button MouseDown and
        /// cleared by MouseUp, and MouseMove does nothing while it is false.
        /// </summary>
        private bool bMoving = false;
        /// <summary>
        /// Set only on MouseDown, in the handle's own client coordinates; because the handle is
        /// moved back under the cursor after each step, e.Location minus this point gives the
        /// movement since the last step.
        /// </summary>
        private Point pointMouse = new Point(); // holds last mouse coordinates
        private Control ctrlMoved = new Control();
        /// <summary>
        /// Decides in MouseMove whether a drag edits the clip (Crop) or the page scales (any other
        /// mode).
        /// </summary>
        private SizeMode m_sizeMode = SizeMode.Scale; // the default page control size mode

        /// <summary>
        /// PageInfo has to be in place before ShowCropHandles, because placing each handle reads
        /// its clip, scale and position; the handles are added to the page view's parent, not to
        /// the page view itself.
        /// </summary>
        public PageControl(Control pageView)
        {
            Parent = pageView.Parent;
            PageInfo = PrintMgr.GetPageInfo(pageView);
            PageView = pageView;
            ShowCropHandles();
        }

        /// <summary>
        /// Removes each handle from the parent's Controls so it is no longer shown; the buttons are
        /// not disposed here.
        /// </summary>
        public void Destroy()
        {
            // The loop needs TopLeft through BottomRight to be the consecutive values 0 to 7,
            // matching the eight slots of PageControlView; every loop in this class relies on the
            // same.
            for (PageControlPosition i = PageControlPosition.TopLeft; i <= PageControlPosition.BottomRight; ++i)
            {
                if (PageControlView[(int)i] != null)
                {
                    Parent.Controls.Remove(PageControlView[(int)i]);
                }
            }
        }

        /// <summary>
        /// Takes effect from the next MouseMove, including in the middle of a drag.
        /// </summary>
        public void SetSizeMode(SizeMode newMode)
        {
            m_sizeMode = newMode;
        }

        /// <summary>
        /// Replaces the handle for one position with a fresh 12 by 12 button and returns it for the
        /// caller to store; the old button, if any, is only removed from the parent, not disposed.
        /// Each new button is wired to the shared mouse handlers, which find its position again
        /// through GetCropType.
        /// </summary>
        private Control ShowCropHandle(Control cropControl, PageControlPosition position)
        {
            if (cropControl != null) // free the old one
            {
                Parent.Controls.Remove(cropControl);
            }
            cropControl = new Button();
            PositionCropHandle(cropControl, position);
            cropControl.Text = "";
            cropControl.BackColor = SystemColors.ControlDarkDark;
            cropControl.Visible = true;
            cropControl.MouseMove += new MouseEventHandler(cropControl_MouseMove);
            cropControl.MouseDown += new MouseEventHandler(cropControl_MouseDown);
            cropControl.MouseUp += new MouseEventHandler(cropControl_MouseUp);
            
            // The cursor shape shows the drag direction: edge handles move along one axis, and
            // corner handles move along the matching diagonal.
            switch (position)
            {
                case PageControlPosition.Top:
                case PageControlPosition.Bottom:
                    cropControl.Cursor = Cursors.SizeNS;
                    break;
                case PageControlPosition.Left:
                case PageControlPosition.Right:
                    cropControl.Cursor = Cursors.SizeWE;
                    break;
                case PageControlPosition.TopLeft:
                case PageControlPosition.BottomRight:
                    cropControl.Cursor = Cursors.SizeNWSE;
                    break;
                case PageControlPosition.TopRight:
                case PageControlPosition.BottomLeft:
                    cropControl.Cursor = Cursors.SizeNESW;
                    break;
            }

            Parent.Controls.Add(cropControl);
            // Keeps the handle above the page view and its other siblings in the parent so that it
            // can still be clicked.
            cropControl.BringToFront();

            return cropControl;
        }

        /// <summary>
        /// Computes the handle's centre in media coordinates as the page position plus the clip
        /// edge times ScaleX or ScaleY, then converts that point to screen pixels. For example,
        /// PagePosition.Left 100, PageClip.Left 20 and ScaleX 0.5 give pageLeft 110 for the left
        /// handles; midpoint handles use the average of two edges, so Left 20 and Right 180 give
        /// 100 before scaling.
        /// </summary>
        private void PositionCropHandle(Control cropControl, PageControlPosition position)
        {
            if (cropControl == null) // nothing to move
            {
                return;
            }

            // actual cut coordinates on the page view, use media coordinations
            double pageLeft = PageInfo.PagePosition.Left;
            double pageTop = PageInfo.PagePosition.Top;

            switch (position)
            {
                case PageControlPosition.TopLeft:
                    pageLeft += PageInfo.PageClip.Left * PageInfo.ScaleX;
                    pageTop +=  PageInfo.PageClip.Top * PageInfo.ScaleY;
                    break;
                case PageControlPosition.Top:
                    pageLeft += ((PageInfo.PageClip.Right + PageInfo.PageClip.Left) / 2 ) * PageInfo.ScaleX;
                    pageTop += PageInfo.PageClip.Top * PageInfo.ScaleY;
                    break;
                case PageControlPosition.TopRight:
                    pageLeft += PageInfo.PageClip.Right * PageInfo.ScaleX;
                    pageTop += PageInfo.PageClip.Top * PageInfo.ScaleY;
                    break;
                case PageControlPosition.Left:
                    pageLeft += PageInfo.PageClip.Left * PageInfo.ScaleX;
                    pageTop += ((PageInfo.PageClip.Bottom + PageInfo.PageClip.Top) / 2) * PageInfo.ScaleY;
                    break;
                case PageControlPosition.Right:
                    pageLeft += PageInfo.PageClip.Right * PageInfo.ScaleX;
                    pageTop += ((PageInfo.PageClip.Bottom + PageInfo.PageClip.Top) / 2) * PageInfo.ScaleY;
                    break;
                case PageControlPosition.BottomLeft:
                    pageLeft += PageInfo.PageClip.Left * PageInfo.ScaleX;
                    pageTop += PageInfo.PageClip.Bottom * PageInfo.ScaleY;
                    break;
                case PageControlPosition.Bottom:
                    pageLeft += ((PageInfo.PageClip.Right + PageInfo.PageClip.Left) / 2) * PageInfo.ScaleX;
                    pageTop += PageInfo.PageClip.Bottom * PageInfo.ScaleY;
                    break;
                case PageControlPosition.BottomRight:
                    pageLeft += PageInfo.PageClip.Right * PageInfo.ScaleX;
                    pageTop += PageInfo.PageClip.Bottom * PageInfo.ScaleY;
                    break;
            }

            // Subtracting half of the 12-pixel size centres the handle on the point: a point at
            // screen x 200 puts the handle from 194 to 206.
            cropControl.Left = PageInfo.MediaXToScreen(pageLeft) - 6;
            cropControl.Top = PageInfo.MediaYToScreen(pageTop) - 6;
            cropControl.ClientSize = new Size(12, 12);
        }

        /// <summary>
        /// Snaps every handle to the place derived from the current clip; null slots are skipped by
        /// PositionCropHandle's own check.
        /// </summary>
        public void PositionCropHandles()
        {
            for (PageControlPosition i = PageControlPosition.TopLeft; i <= PageControlPosition.BottomRight; ++i)
            {
                PositionCropHandle(PageControlView[(int)i], i);
            }
        }

        /// <summary>
        /// Same as PositionCropHandles(), but leaves the slot at the given position alone when it
        /// holds the given control, so a handle being dragged keeps the place the drag gave it.
        /// </summary>
        public void PositionCropHandles(Control cropControl, PageControlPosition position)
        {
            for (PageControlPosition i = PageControlPosition.TopLeft; i <= PageControlPosition.BottomRight; ++i)
            {
                if (PageControlView[(int)i] != cropControl || i != position)
                {
                    PositionCropHandle(PageControlView[(int)i], i);
                }
            }
        }

        /// <summary>
        /// Only the left button starts a drag, and the grab point is taken in the handle's client
        /// coordinates.
        /// </summary>
        private void cropControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            pointMouse = e.Location;
            bMoving = true;
            ctrlMoved = (Control)sender;
        }

        /// <summary>
        /// Ends any drag when any button is released and moves every handle, the dragged one
        /// included, back to the place its clip or scale now gives.
        /// </summary>
        private void cropControl_MouseUp(object sender, MouseEventArgs e)
        {
            bMoving = false;
            ctrlMoved = (Control)sender;
            PositionCropHandles();
        }

        // set new value of PageClip, resizes the outer view, and repositions all the crops
        private void MoveTopControl(Control cropControl, int movePixels)
        {
            // The pixel delta is turned into media units and then divided by ScaleY to get
            // unscaled clip units: with ScaleY 0.5, a drag worth 5 media units moves Top by 10.
            // The result is clamped to at least 0 and at most Bottom, so the clip never turns
            // inside out.
            double newValue = PageInfo.PageClip.Top + PageInfo.ScreenYToMedia(movePixels) / PageInfo.ScaleY;
            
            if (newValue <= 0) // cannot be negative
            {
                newValue = PageInfo.PageClip.Top = 0;
            }
            else if (newValue >= PageInfo.PageClip.Bottom) // not below bottom edge
            {
                newValue = PageInfo.PageClip.Top = PageInfo.PageClip.Bottom;
            }
            else
            {
                PageInfo.PageClip.Top = newValue;
            }

            // The clip is updated before PositionCropHandles, which reads PageClip to place the
            // handles; the page view itself receives the raw pixel delta.
            PrintMgr.CropPageView(PageView, PageControlPosition.Top, movePixels);
            PositionCropHandles();
            PageInfo.ResizePageViewByClip();
        }

        private void MoveBottomControl(Control cropControl, int movePixels)
        {
            // Uses the same conversion as the top edge; Bottom is kept between Top and
            // PagePosition.Height.
            double newValue = PageInfo.PageClip.Bottom + PageInfo.ScreenYToMedia(movePixels) / PageInfo.ScaleY;

            if (newValue <= PageInfo.PageClip.Top) // not above top edge
            {
                newValue = PageInfo.PageClip.Bottom = PageInfo.PageClip.Top;
            }
            else if (newValue >= PageInfo.PagePosition.Height) // not below bottom edge
            {
                newValue = PageInfo.PageClip.Bottom = PageInfo.PagePosition.Height;
            }
            else
            {
                PageInfo.PageClip.Bottom = newValue;
            }

            PrintMgr.CropPageView(PageView, PageControlPosition.Bottom, movePixels);
            PositionCropHandles();
            PageInfo.ResizePageViewByClip();
        }

        private void MoveLeftControl(Control cropControl, int movePixels)
        {
            // Left is kept between 0 and Right, in clip units obtained by dividing the converted
            // delta by ScaleX.
            double newValue = PageInfo.PageClip.Left + PageInfo.ScreenXToMedia(movePixels) / PageInfo.ScaleX;

            if (newValue <= 0) // cannot be negative
            {
                newValue = PageInfo.PageClip.Left = 0;
            }
            else if (newValue >= PageInfo.PageClip.Right) // not above right edge
            {
                newValue = PageInfo.PageClip.Left = PageInfo.PageClip.Right;
            }
            else
            {
                PageInfo.PageClip.Left = newValue;
            }

            PrintMgr.CropPageView(PageView, PageControlPosition.Left, movePixels);
            PositionCropHandles();
            PageInfo.ResizePageViewByClip();
        }

        private void MoveRightControl(Control cropControl, int movePixels)
        {
            // Right is kept between Left and PagePosition.Width, in clip units.
            double newValue = PageInfo.PageClip.Right + PageInfo.ScreenXToMedia(movePixels) / PageInfo.ScaleX;

            if (newValue <= PageInfo.PageClip.Left) // not above left edge
            {
                newValue = PageInfo.PageClip.Right = PageInfo.PageClip.Left;
            }
            else if (newValue >= PageInfo.PagePosition.Width) // not above right edge
            {
                newValue = PageInfo.PageClip.Right = PageInfo.PagePosition.Width;
            }
            else
            {
                PageInfo.PageClip.Right = newValue;
            }

            PrintMgr.CropPageView(PageView, PageControlPosition.Right, movePixels);
            PositionCropHandles();
            PageInfo.ResizePageViewByClip();
        }

        /// <summary>
        /// Scales the whole page so that its pixel height changes by the drag: a height of 300 with
        /// a 30-pixel downward drag gives 270, a ratio of 0.9, and ScaleY 0.5 becomes 0.45. ScaleX
        /// is set to the same value, so both axes end up equal whatever ScaleX was before.
        /// </summary>
        private void ChangeScaleByTopControl(Control cropControl, int movePixels)
        {
            // new height in pixels
            double newHeight = PageInfo.GetHeightInPixels() - movePixels;   // subtract because top dragged up => movePixels is negative
                                                                            // dragged down => movePixels is positive

            if (newHeight < m_minimumPageSize) // is the page already too small
            {
                return;
            }

            // calculate the change ratio:
            double ratio = newHeight / PageInfo.GetHeightInPixels();
            double newScaleY = ratio * (PageInfo.ScaleY);
            double newScaleX = newScaleY; // keep the ratio

            // resize the page and set the new positions
            PageInfo.UpdatePageScales(newScaleX, newScaleY, PageControlPosition.Top);
        }

        /// <summary>
        /// Mirror of the top case: dragging down (positive delta) grows the page, for example 300 +
        /// 30 = 330 pixels and a ratio of 1.1.
        /// </summary>
        private void ChangeScaleByBottomControl(Control cropControl, int movePixels)
        {
            // new height in pixels
            double newHeight = PageInfo.GetHeightInPixels() + movePixels;   // add because bottom dragged up => movePixels is negative
                                                                            // dragged down => movePixels is positive

            if (newHeight < m_minimumPageSize) // is the page already too small
            {
                return;
            }

            // calculate the change ratio:
            double ratio = newHeight / PageInfo.GetHeightInPixels();
            double newScaleY = ratio * (PageInfo.ScaleY);
            double newScaleX = newScaleY; // keep the ratio

            // resize the page and set the new positions
            PageInfo.UpdatePageScales(newScaleX, newScaleY, PageControlPosition.Bottom);
        }

        /// <summary>
        /// Width-based counterpart of the top case; ScaleY is set equal to the new ScaleX.
        /// </summary>
        private void ChangeScaleByLeftControl(Control cropControl, int movePixels)
        {
            // new width in pixels
            double newWidth = PageInfo.GetWidthInPixels() - movePixels;     // subtract because left edge dragged left => movePixels is negative
                                                                            // dragged right => movePixels is positive
            if (newWidth < m_minimumPageSize) // is the page already too small
            {
                return;
            }

            // calculate the change ratio:
            double ratio = newWidth / PageInfo.GetWidthInPixels();
            double newScaleX = ratio * (PageInfo.ScaleX);
            double newScaleY = newScaleX; // keep the ratio

            // resize the page and set the new positions
            PageInfo.UpdatePageScales(newScaleX, newScaleY, PageControlPosition.Left);
        }

        /// <summary>
        /// The width grows with a rightward drag. Unlike the other three scale methods, this one
        /// also repositions the other handles, regenerates the preview and resizes the view itself.
        /// </summary>
        private void ChangeScaleByRightControl(Control cropControl, int movePixels)
        {
            // new width in pixels
            double newWidth = PageInfo.GetWidthInPixels() + movePixels;     // add because right edge dragged left => movePixels is negative
                                                                            // dragged right => movePixels is positive
            if (newWidth < m_minimumPageSize) // is the page already too small
            {
                return;
            }

            // calculate the change ratio:
            double ratio = newWidth / PageInfo.GetWidthInPixels();
            double newScaleX = ratio * (PageInfo.ScaleX);
            double newScaleY = newScaleX; // keep the ratio

            // resize the page and set the new positions
            PageInfo.UpdatePageScales(newScaleX, newScaleY, PageControlPosition.Right);
            // The Right handle is skipped so that it stays where the drag has put it.
            PositionCropHandles(cropControl, PageControlPosition.Right);
            PageInfo.GenerateDocumentPagePreview();
            PageInfo.ResizePageViewByClip();
        }

        /// <summary>
        /// In crop mode a corner handle moves two edges, X before Y, and each step repositions the
        /// handles and resizes the view; the return skips the closing steps. In scale mode only the
        /// four edge handles change the scale. After that, the layout is flagged as changed and the
        /// closing steps move the dragged handle by the same delta.
        /// </summary>
        private void cropControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (!bMoving || e.Button != MouseButtons.Left) return;
            ctrlMoved = (Control)sender;

            PageControlPosition cropType = GetCropType(ctrlMoved);

            if(m_sizeMode == SizeMode.Crop)
            {
                switch (cropType)
                {
                    case PageControlPosition.TopLeft:
                        MoveLeftControl(ctrlMoved, e.X - pointMouse.X);
                        MoveTopControl(ctrlMoved, e.Y - pointMouse.Y);
                        break;
                    case PageControlPosition.Top:
                        MoveTopControl(ctrlMoved, e.Y - pointMouse.Y);
                        break;
                    case PageControlPosition.TopRight:
                        MoveRightControl(ctrlMoved, e.X - pointMouse.X);
                        MoveTopControl(ctrlMoved, e.Y - pointMouse.Y);
                        break;
                    case PageControlPosition.Left:
                        MoveLeftControl(ctrlMoved, e.X - pointMouse.X);
                        break;
                    case PageControlPosition.Right:
                        MoveRightControl(ctrlMoved, e.X - pointMouse.X);
                        break;
                    case PageControlPosition.BottomLeft:
                        MoveLeftControl(ctrlMoved, e.X - pointMouse.X);
                        MoveBottomControl(ctrlMoved, e.Y - pointMouse.Y);
                        break;
                    case PageControlPosition.Bottom:
                        MoveBottomControl(ctrlMoved, e.Y - pointMouse.Y);
                        break;
                    case PageControlPosition.BottomRight:
                        MoveRightControl(ctrlMoved, e.X - pointMouse.X);
                        MoveBottomControl(ctrlMoved, e.Y - pointMouse.Y);
                        break;
                }
                return;
            }
            else
            {
                switch (cropType)
                {
                    case PageControlPosition.Top:
                        ChangeScaleByTopControl(ctrlMoved, e.Y - pointMouse.Y);
                        break;
                    case PageControlPosition.Left:
                        ChangeScaleByLeftControl(ctrlMoved, e.X - pointMouse.X);
                        break;
                    case PageControlPosition.Right:
                        ChangeScaleByRightControl(ctrlMoved, e.X - pointMouse.X);
                        break;
                    case PageControlPosition.Bottom:
                        ChangeScaleByBottomControl(ctrlMoved, e.Y - pointMouse.Y);
                        break;
                }
                // Runs after every scale-mode step, even for corner handles, which change no
                // scale.
                PrintMgr.LayoutChanged();
            }

            // Moving the handle with the cursor keeps the grab point under the mouse, so the next
            // event's offset from pointMouse covers only the new motion.
            ctrlMoved.Top += e.Y - pointMouse.Y;
            ctrlMoved.Left += e.X - pointMouse.X;
            // Repositions every handle from the new scales, except the dragged one when it is the
            // Bottom handle.
            PositionCropHandles(ctrlMoved, PageControlPosition.Bottom);
            PageInfo.GenerateDocumentPagePreview();
            PageInfo.ResizePageViewByClip();
        }

        /// <summary>
        /// Called from the constructor; each slot's old button is passed to ShowCropHandle so it is
        /// removed before the new one is added.
        /// </summary>
        private void ShowCropHandles()
        {
            for (PageControlPosition i = PageControlPosition.TopLeft; i <= PageControlPosition.BottomRight; ++i)
            {
                PageControlView[(int)i] = ShowCropHandle(PageControlView[(int)i], i);
            }
        }

        /// <summary>
        /// Disposes and nulls every slot, which makes CropHandlesVisible return false until
        /// ShowCropHandles fills the slots again.
        /// </summary>
        public void HideCropHandles()
        {
            for (PageControlPosition i = PageControlPosition.TopLeft; i <= PageControlPosition.BottomRight; ++i)
            {
                if (PageControlView[(int)i] != null)
                {
                    PageControlView[(int)i].Dispose();
                    PageControlView[(int)i] = null;
                }
            }
        }

        /// <summary>
        /// Only the TopLeft slot is checked. HideCropHandles nulls every slot, while Destroy nulls
        /// none.
        /// </summary>
        public bool CropHandlesVisible()
        {
            return PageControlView[(int)PageControlPosition.TopLeft] != null;
        }

        /// <summary>
        /// Finds a handle's position by comparing references against the slots; the first matching
        /// slot wins.
        /// </summary>
        private PageControlPosition GetCropType(Control pageControl)
        {
            for (PageControlPosition i = PageControlPosition.TopLeft; i <= PageControlPosition.BottomRight; ++i)
            {
                if (PageControlView[(int)i] == pageControl)
                {
                    return i;
                }
            }
            return PageControlPosition.Top; // should not happen
        }
        
        /// <summary>
        /// Shifts all eight handles by the same pixel offset without consulting the clip, so the
        /// next PositionCropHandles call replaces these positions.
        /// </summary>
        public void MoveCropHandles(int dX, int dY)
        {
            for (PageControlPosition i = PageControlPosition.TopLeft; i <= PageControlPosition.BottomRight; ++i)
            {
                PageControlView[(int)i].Left += dX;
                PageControlView[(int)i].Top += dY;
            }
        }
    }
}
