using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Xps.Packaging;

namespace PrintMgr
{
    /// <summary>
    /// The main window: the print sheet with the page previews laid out on it.
    /// </summary>
    public partial class PrintMgr : Form, IDropFileTarget
    {
        /// <summary>
        /// Screen pixels per media unit.
        /// </summary>
        public static double ScreenScaleFactor = 0.5;
        public static PageConverter Converter = new PageConverter();
        /// <summary>
        /// Next cascade position of a new page on the sheet, in pixels.
        /// </summary>
        public static int InitLeft = 0;
        public static int InitTop = 0;
        public static int LastZIndex = 0;
        /// <summary>
        /// Handles of the selected page; null when no page is selected.
        /// </summary>
        public static PageControl PageControl;

        // Grid snapping of dragged pages, the steps in millimetres
        public static bool SnapToGrid_X;
        public static double xGrid;
        public static bool SnapToGrid_Y;
        public static double yGrid;

        private PrintMgrData m_data = new PrintMgrData();
        private SizeMode m_sizeMode = SizeMode.Scale; // for the pages selected later
        private bool m_dragging = false;
        private bool m_dragMoved = false;
        private Point m_dragPoint; // mouse-down point in the page box

        public PrintMgr()
        {
            InitializeComponent();
            MediaPage.Width = (int)(MMToMedia(m_data.mediaSize.Width) * ScreenScaleFactor);
            MediaPage.Height = (int)(MMToMedia(m_data.mediaSize.Height) * ScreenScaleFactor);

            Settings settings = new Settings();
            SnapToGrid_X = settings.SnapToGrid_X;
            xGrid = settings.xGrid;
            SnapToGrid_Y = settings.SnapToGrid_Y;
            yGrid = settings.yGrid;
        }

        #region Units
        public static double MMToMedia(double mm)
        {
            return mm * 96.0 / 25.4;
        }

        public static double MediaToMM(double media)
        {
            return media * 25.4 / 96.0;
        }

        public double GetScreenScaleFactor()
        {
            return ScreenScaleFactor;
        }
        #endregion

        public static void SaveSettings()
        {
            Settings settings = new Settings();
            settings.SnapToGrid_X = SnapToGrid_X;
            settings.xGrid = xGrid;
            settings.SnapToGrid_Y = SnapToGrid_Y;
            settings.yGrid = yGrid;
            settings.Save();
        }

        public void SetWaitState(bool wait)
        {
            UseWaitCursor = wait;
        }

        public void AddPictureBox(PictureBox box)
        {
            MediaPage.Controls.Add(box);
        }

        #region Documents
        private void PrintMgr_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void PrintMgr_DragDrop(object sender, DragEventArgs e)
        {
            OpenFiles((Array)e.Data.GetData(DataFormats.FileDrop));
        }

        /// <summary>
        /// Opens each XPS document and shows its pages on the sheet. The document stays open,
        /// the pages render from it.
        /// </summary>
        public void OpenFiles(Array a)
        {
            foreach (string fileName in a)
            {
                PrintDocument document = new PrintDocument();
                document.XpsFileName = fileName;
                document.xpsDocument = new XpsDocument(fileName, FileAccess.Read);

                DocumentPaginator paginator = document.xpsDocument.GetFixedDocumentSequence().DocumentPaginator;
                document.documentPages = new ArrayList();
                document.documentPageInfo = new ArrayList();
                for (int i = 0; i < paginator.PageCount; ++i)
                {
                    DocumentPage documentPage = paginator.GetPage(i);
                    document.documentPages.Add(documentPage);

                    PrintDocumentPage page = new PrintDocumentPage();
                    page.PageNumber = i;
                    page.Document = document;
                    page.PagePosition.Width = documentPage.Size.Width;
                    page.PagePosition.Height = documentPage.Size.Height;
                    document.documentPageInfo.Add(page);
                    page.GenerateDocumentPagePreview();
                }
                m_data.documents.Add(document);
            }
        }

        public static PrintDocumentPage GetPageInfo(Control pageView)
        {
            foreach (PrintDocument document in Program.m_printMgr.m_data.documents)
            {
                foreach (PrintDocumentPage page in document.documentPageInfo)
                {
                    if (page.PictureBox == pageView)
                    {
                        return page;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the page's position on the media back from its box, the inverse of
        /// ResizePageViewByClip.
        /// </summary>
        public static void GetPagePosition(PrintDocumentPage page)
        {
            page.PagePosition.Left = page.ScreenXToMedia(page.PictureBox.Left) - page.PageClip.Left * page.ScaleX;
            page.PagePosition.Top = page.ScreenYToMedia(page.PictureBox.Top) - page.PageClip.Top * page.ScaleY;
        }

        /// <summary>
        /// Cuts the page's image again for its new clip; the box's bounds follow from
        /// ResizePageViewByClip.
        /// </summary>
        public static void CropPageView(Control pageView, PageControlPosition position, int movePixels)
        {
            GetPageInfo(pageView).AssignPageImage();
        }
        #endregion

        #region Page Moving
        /// <summary>
        /// Any button selects the page and brings it to the front; the left one starts a drag.
        /// </summary>
        public void pageBox_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox box = (PictureBox)sender;
            if (PageControl != null)
            {
                PageControl.Destroy();
            }
            box.BringToFront();
            PageControl = new PageControl(box);
            PageControl.PageInfo.ZIndex = ++LastZIndex;
            PageControl.SetSizeMode(m_sizeMode);

            m_dragging = e.Button == MouseButtons.Left;
            m_dragPoint = e.Location;
        }

        /// <summary>
        /// The box follows the mouse, its edges snapping to the grid; the handles move with it.
        /// </summary>
        public void pageBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_dragging || e.Button != MouseButtons.Left) return;
            PictureBox box = (PictureBox)sender;

            int left = box.Left + e.X - m_dragPoint.X;
            int top = box.Top + e.Y - m_dragPoint.Y;
            if (SnapToGrid_X && xGrid > 0)
            {
                left = SnapToGrid(left, xGrid);
            }
            if (SnapToGrid_Y && yGrid > 0)
            {
                top = SnapToGrid(top, yGrid);
            }
            if (left == box.Left && top == box.Top) return;

            PageControl.MoveCropHandles(left - box.Left, top - box.Top);
            box.Location = new Point(left, top);
            GetPagePosition(PageControl.PageInfo);
            m_dragMoved = true;
        }

        public void pageBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_dragging && m_dragMoved)
            {
                LayoutChanged();
            }
            m_dragging = false;
            m_dragMoved = false;
        }

        /// <summary>
        /// The nearest multiple of the step in millimetres from the sheet's edge, in pixels.
        /// </summary>
        private static int SnapToGrid(int pixels, double stepMM)
        {
            double step = MMToMedia(stepMM) * ScreenScaleFactor;
            return (int)Math.Round(Math.Round(pixels / step) * step);
        }

        /// <summary>
        /// A click on the empty sheet deselects the page.
        /// </summary>
        private void MediaPage_MouseDown(object sender, MouseEventArgs e)
        {
            if (PageControl != null)
            {
                PageControl.Destroy();
                PageControl = null;
            }
        }

        /// <summary>
        /// Shows the selected page's position and scale in the status line.
        /// </summary>
        public static void LayoutChanged()
        {
            PrintDocumentPage page = PageControl.PageInfo;
            Program.m_printMgr.statusLabel.Text =
                "Pozice levého okraje: " + MediaToMM(page.PagePosition.Left).ToString("0.#", CultureInfo.InvariantCulture) + " mm" +
                "   Pozice horního okraje: " + MediaToMM(page.PagePosition.Top).ToString("0.#", CultureInfo.InvariantCulture) + " mm" +
                "   Zvětšení: " + page.ScaleX.ToString("0.###", CultureInfo.InvariantCulture);
        }
        #endregion

        #region Menus
        private void menuItem_grid_Click(object sender, EventArgs e)
        {
            SetGridProperties dialog = new SetGridProperties();
            dialog.ShowDialog(this);
        }

        private void menuItem_pageProperties_Click(object sender, EventArgs e)
        {
            PrintDocumentPage page = PageControl.PageInfo;
            SetPageProperties dialog = new SetPageProperties();
            dialog.SetPageInfo(ref page);
            dialog.ShowDialog(this);
        }

        private void menuItem_hidePage_Click(object sender, EventArgs e)
        {
            PageControl.PageInfo.HidePage();
            PageControl.HideCropHandles();
        }

        private void menuItem_crop_Click(object sender, EventArgs e)
        {
            SetSizeMode(SizeMode.Crop);
        }

        private void menuItem_scale_Click(object sender, EventArgs e)
        {
            SetSizeMode(SizeMode.Scale);
        }

        private void SetSizeMode(SizeMode sizeMode)
        {
            m_sizeMode = sizeMode;
            PageControl.SetSizeMode(sizeMode);
            menuItem_crop.Checked = sizeMode == SizeMode.Crop;
            menuItem_scale.Checked = sizeMode == SizeMode.Scale;
        }
        #endregion
    }
}
