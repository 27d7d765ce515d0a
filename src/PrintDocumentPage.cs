/*
 * Shows one page of a loaded XPS document as a WinForms PictureBox on the print manager's surface.
 * Position, clip and scale are kept in media units and turned into pixels through
 * PrintMgr.ScreenScaleFactor. GenerateDocumentPagePreview drives the work: on its first call it
 * sets the clip to the whole page, creates and registers the PictureBox and places it at a
 * staggered start point. It then asks the shared PrintMgr.Converter for a thumbnail before
 * AssignPageImage crops the image held in BitmapMemoryStream into the box. UpdatePageScales
 * changes the scale while holding the edge or corner opposite the dragged handle in place.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Documents;
using System.Windows.Xps;
using System.Windows.Xps.Serialization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Forms;

namespace PrintMgr
{
    public class PrintDocumentPage
    {
        /// <summary>
        /// Index into Document.documentPages; -1 marks an unassigned page and must be replaced
        /// before AssignPageImage, which indexes the list with it.
        /// </summary>
        public int PageNumber = -1;  
        /// <summary>
        /// Left and Top give where the unscaled page origin sits in media units; Width and Height
        /// give the full page size used for the first clip.
        /// </summary>
        public PreciseRectangle PagePosition = new PreciseRectangle();
        /// <summary>
        /// The visible part of the page in unscaled page-local media units; Right minus Left is the
        /// visible width before ScaleX.
        /// </summary>
        public PreciseArea PageClip = new PreciseArea();
        /// <summary>
        /// Stays -1 until the first preview takes the next value of PrintMgr.LastZIndex.
        /// </summary>
        public int ZIndex = -1;

        public PrintDocument Document;
        public PictureBox PictureBox;
        /// <summary>
        /// Image source that AssignPageImage decodes on every call; Image.FromStream throws if the
        /// stream holds no valid image.
        /// </summary>
        public MemoryStream BitmapMemoryStream;
        /// <summary>
        /// Copied into the PictureBox when it is created, so a page hidden earlier stays hidden.
        /// </summary>
        public bool Visible = true;

        /// <summary>
        /// Multipliers on the clip size; 1.0 shows the page at its natural size.
        /// </summary>
        public double ScaleX = 1.0f;
        public double ScaleY = 1.0f;

        public PrintDocumentPage()
        {
        }

        /// <summary>
        /// Needs PictureBox to exist, so it can only be called after GenerateDocumentPagePreview
        /// has created it.
        /// </summary>
        public void HidePage()
        {
            PictureBox.Visible = false;
            Visible = false;
        }

        #region Converter Functions
        // Functions to convert between page, screen and Media units
        public int MediaXToScreen(double mediaX)
        {
            // The cast truncates toward zero: with a factor of 0.5, media 201 gives 100.5 and then
            // 100 pixels.
            return (int)(mediaX * PrintMgr.ScreenScaleFactor);
        }

        public int MediaYToScreen(double mediaY)
        {
            return (int)( mediaY *  PrintMgr.ScreenScaleFactor);
        }

        public double ScreenXToMedia(int screenX)
        {
            // The fraction lost on the way to pixels is not recovered: 100 pixels at factor 0.5
            // gives 200, not the original 201.
            return screenX / PrintMgr.ScreenScaleFactor;
        }

        public double ScreenYToMedia(int screenY)
        {
            return screenY / PrintMgr.ScreenScaleFactor;
        }
        #endregion

        #region View Functions
        /// <summary>
        /// Scales before converting: a clip of 0 to 400 with ScaleX 1.5 and factor 0.5 gives 600 *
        /// 0.5 = 300 pixels.
        /// </summary>
        public int GetWidthInPixels()
        {
            return MediaXToScreen((PageClip.Right - PageClip.Left) * ScaleX);
        }

        public int GetHeightInPixels()
        {
            return MediaYToScreen((PageClip.Bottom - PageClip.Top) * ScaleY);
        }

        /// <summary>
        /// ClientSize excludes the FixedSingle border, so the box's outer size ends up a little
        /// larger than the pixel clip.
        /// </summary>
        public void UpdateViewBoxSize()
        {
            PictureBox.ClientSize = new System.Drawing.Size(GetWidthInPixels(), GetHeightInPixels());
        }

        /// <summary>
        /// Sizes here are converted and then scaled, so they can differ from UpdateViewBoxSize:
        /// clip width 301, factor 0.5 and ScaleX 2 give (int)(150 * 2) = 300 here but 301 from
        /// GetWidthInPixels.
        /// </summary>
        public void ResizePageViewByClip()
        {
            // The box starts at the page origin plus the scaled clip offset, so it covers only the
            // visible part of the page.
            PictureBox.Left = MediaXToScreen(PagePosition.Left + PageClip.Left * ScaleX); 
            PictureBox.Top = MediaYToScreen(PagePosition.Top + PageClip.Top * ScaleY);

            // The pixel sizes are multiplied by the scales after conversion, so rounding happens
            // before scaling.
            PictureBox.Width = (int) (MediaXToScreen(PageClip.Right - PageClip.Left) * ScaleX);
            PictureBox.Height = (int) (MediaYToScreen(PageClip.Bottom - PageClip.Top) * ScaleY);
        }

        /// <summary>
        /// Crops the visible clip out of the stored page image into a new bitmap; srcRect is passed
        /// to DrawImage as the destination and clipRect as the source region.
        /// </summary>
        public void AssignPageImage()
        {
            // Show it in screen resolution!
            System.Drawing.Rectangle srcRect = new System.Drawing.Rectangle();
            // Placing the destination at the origin puts the cropped area at the top-left of the
            // new bitmap.
            srcRect.X = 0;
            srcRect.Y = 0;
            srcRect.Width = GetWidthInPixels();
            srcRect.Height = GetHeightInPixels();

            System.Drawing.Rectangle clipRect = new System.Drawing.Rectangle();
            // The source region is read in scaled screen pixels: clip Left 100, ScaleX 2 and
            // factor 0.5 give an X of 100.
            clipRect.X = MediaXToScreen(PageClip.Left * ScaleX);
            clipRect.Y = MediaYToScreen(PageClip.Top * ScaleY);
            clipRect.Width = GetWidthInPixels();
            clipRect.Height = GetHeightInPixels();
            
            // Map the page to a screen units
            FixedPage page = (FixedPage)((DocumentPage)Document.documentPages[PageNumber]).Visual;
            // The bitmap width comes from the page width and the height from the source image's
            // aspect ratio: ActualWidth 800, factor 0.5 and ScaleX 1 give 400, and a 600 by 800
            // image gives 400 * 1.333, truncated to 533.
            double pageWidth = page.ActualWidth;
            int scaledPageWidth = (int)(pageWidth * PrintMgr.ScreenScaleFactor * ScaleX);


            // Disposed right after drawing, so only the cropped copy bmp outlives this method.
            System.Drawing.Image srcImage = System.Drawing.Image.FromStream(BitmapMemoryStream);
            double aspectRatio = (double)srcImage.Height / (double)srcImage.Width;
            int scaledPageHeight = (int)(scaledPageWidth * aspectRatio);

            Bitmap bmp = new Bitmap(scaledPageWidth, scaledPageHeight);
            bmp.SetResolution(96, 96);

            // Create graphics object to draw on new bitmap
            Graphics g = Graphics.FromImage(bmp);

            // Only clipRect is copied, into the top-left corner; the rest of bmp keeps its initial
            // transparent pixels.
            g.DrawImage(srcImage, srcRect, clipRect, GraphicsUnit.Pixel);
            g.Dispose();
            srcImage.Dispose();

            // The new image is assigned before the old one is disposed, so the box never holds a
            // disposed image.
            System.Drawing.Image oldImage = PictureBox.Image;
            PictureBox.Image = bmp;
            if (oldImage != null)
                oldImage.Dispose();
        }
        #endregion
        

        #region Page Image Management
        // Create the preview bitmap of the original page
        public void GenerateDocumentPagePreview()
        {
            // Paired with SetWaitState(false) at the end of the method.
            Program.m_printMgr.SetWaitState(true);

            // Use PNG format
            PrintMgr.Converter.OutputFormat = OutputFormat.Png;
            PrintMgr.Converter.OutputQuality = OutputQuality.Low;

            double screenScaleFactor = Program.m_printMgr.GetScreenScaleFactor();

            // A null PictureBox marks the first preview of this page; later calls only resize and
            // move the box.
            if (PictureBox == null)  // The Thumbnail Initialization
            {
                // Make a picturePreview box for it and position it
                // at the next available position
                PageClip.Left = 0;
                PageClip.Top = 0;
                PageClip.Right = PagePosition.Width;
                PageClip.Bottom = PagePosition.Height;

                CreatePictureBox();
                UpdateViewBoxSize();                

                // New pages are staggered 40 units down and right, wrapping to 0 past the media
                // page size minus 5: InitLeft 580 on a 600-wide page becomes 620, which is over
                // 595, so it wraps to 0.
                PictureBox.Top = PrintMgr.InitTop;
                PictureBox.Left = PrintMgr.InitLeft;
                
                PrintMgr.InitLeft += 40;
                PrintMgr.InitTop += 40;

                if (PrintMgr.InitLeft > Program.m_printMgr.MediaPage.Width - 5)
                    PrintMgr.InitLeft = 0;
                if (PrintMgr.InitTop > Program.m_printMgr.MediaPage.Height - 5)
                    PrintMgr.InitTop = 0;

                // Bringing the box to the front and taking a fresh ZIndex keeps the newest page on
                // top.
                PictureBox.BringToFront();

                ZIndex = ++PrintMgr.LastZIndex;
                PrintMgr.GetPagePosition(this);
            }
            else
            {
                // The clip and scales set earlier are kept; only the box size and position are
                // brought up to date.
                UpdateViewBoxSize();

                PictureBox.Left = MediaXToScreen(PagePosition.Left + PageClip.Left * ScaleX);
                PictureBox.Top = MediaYToScreen(PagePosition.Top + PageClip.Top * ScaleY);
            }

            // Must run before AssignPageImage, which reads the page image from BitmapMemoryStream.
            PrintMgr.Converter.GenerateThumbnail(this, screenScaleFactor);
            
            AssignPageImage();
            Program.m_printMgr.SetWaitState(false);
        }
        #endregion

        public void CreatePictureBox()
        {
            // Each page's box shares the print manager's mouse handlers and context menu, and is
            // added to its surface through AddPictureBox.
            PictureBox = new PictureBox();
            PictureBox.Visible = Visible;
            PictureBox.BorderStyle = BorderStyle.FixedSingle;

            PictureBox.MouseMove +=  new System.Windows.Forms.MouseEventHandler(Program.m_printMgr.pageBox_MouseMove);            
            PictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(Program.m_printMgr.pageBox_MouseDown);
            PictureBox.MouseUp +=   new System.Windows.Forms.MouseEventHandler(Program.m_printMgr.pageBox_MouseUp);

            PictureBox.Cursor = System.Windows.Forms.Cursors.SizeAll;
            
            PictureBox.ContextMenuStrip = Program.m_printMgr.pictureboxContextMenu;

            Program.m_printMgr.AddPictureBox(PictureBox);
        }
           

        #region View Updating 

        /// <summary>
        /// Works out the new PagePosition so that the screen position of a fixed clip edge,
        /// PagePosition plus clip edge times scale, does not change. Example for Right: Left 100,
        /// clip Left 50 and ScaleX 1 put the left edge at 150; with newScaleX 2, Left becomes 150 -
        /// 100 = 50, and 50 + 50 * 2 is still 150.
        /// </summary>
        public void UpdatePageScales(double newScaleX, double newScaleY, PageControlPosition movingBorder)
        {
            switch (movingBorder)
            {
                // Dragging a single edge keeps the opposite edge fixed and keeps the centre fixed
                // on the other axis.
                case PageControlPosition.Bottom:
                    {
                        double center = PagePosition.Left + (PageClip.Left + PageClip.Right) / 2.0 * ScaleX;
                        PagePosition.Left = center - (PageClip.Left + PageClip.Right) / 2.0 * newScaleX;

                        double top = PagePosition.Top + PageClip.Top * ScaleY;
                        PagePosition.Top = top - PageClip.Top * newScaleY;
                        break;
                    }
                case PageControlPosition.Top:
                    {
                        double center = PagePosition.Left + (PageClip.Left + PageClip.Right) / 2.0 * ScaleX;
                        PagePosition.Left = center - (PageClip.Left + PageClip.Right) / 2.0 * newScaleX;

                        double bottom = PagePosition.Top + PageClip.Bottom * ScaleY;
                        PagePosition.Top = bottom - PageClip.Bottom * newScaleY;
                        break;
                    }
                case PageControlPosition.Right:
                    {
                        double left = PagePosition.Left + PageClip.Left * ScaleX;
                        PagePosition.Left = left - PageClip.Left * newScaleX;

                        double center = PagePosition.Top + (PageClip.Top + PageClip.Bottom) / 2.0 * ScaleY;
                        PagePosition.Top = center - (PageClip.Top + PageClip.Bottom) / 2.0 * newScaleY;
                        break;
                    }
                case PageControlPosition.Left:
                    {
                        double right = PagePosition.Left + PageClip.Right * ScaleX;
                        PagePosition.Left = right - PageClip.Right * newScaleX;

                        double center = PagePosition.Top + (PageClip.Top + PageClip.Bottom) / 2.0 * ScaleY;
                        PagePosition.Top = center - (PageClip.Top + PageClip.Bottom) / 2.0 * newScaleY;
                        break;
                    }
                // Dragging a corner keeps the opposite corner fixed on both axes.
                case PageControlPosition.TopRight:
                    {
                        double left = PagePosition.Left + PageClip.Left * ScaleX;
                        PagePosition.Left = left - PageClip.Left * newScaleX;

                        double bottom = PagePosition.Top + PageClip.Bottom * ScaleY;
                        PagePosition.Top = bottom - PageClip.Bottom * newScaleY;
                        break;
                    }
                case PageControlPosition.BottomLeft:
                    {
                        double right = PagePosition.Left + PageClip.Right * ScaleX;
                        PagePosition.Left = right - PageClip.Right * newScaleX;

                        double top = PagePosition.Top + PageClip.Top * ScaleY;
                        PagePosition.Top = top - PageClip.Top * newScaleY;
                        break;
                    }
                case PageControlPosition.BottomRight:
                    {
                        double left = PagePosition.Left + PageClip.Left * ScaleX;
                        PagePosition.Left = left - PageClip.Left * newScaleX;

                        double top = PagePosition.Top + PageClip.Top * ScaleY;
                        PagePosition.Top = top - PageClip.Top * newScaleY;
                        break;
                    }
                case PageControlPosition.TopLeft:
                    {
                        double right = PagePosition.Left + PageClip.Right * ScaleX;
                        PagePosition.Left = right - PageClip.Right * newScaleX;

                        double bottom = PagePosition.Top + PageClip.Bottom * ScaleY;
                        PagePosition.Top = bottom - PageClip.Bottom * newScaleY;
                        break;
                    }
            }

            // The scales change only after the switch, because every case reads the old ScaleX and
            // ScaleY; the PictureBox itself is not moved or resized here.
            ScaleX = newScaleX;
            ScaleY = newScaleY;
        }
        #endregion

    }
}
