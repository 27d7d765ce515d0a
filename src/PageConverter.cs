using System.IO;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace PrintMgr
{
    /// <summary>
    /// Renders document pages into images; no field holds a WPF type, so the class loads
    /// where WPF is missing.
    /// </summary>
    public class PageConverter
    {
        public OutputFormat OutputFormat;
        public OutputQuality OutputQuality;

        /// <summary>
        /// Renders the page at its media size times the screen factor and its scales, encoded in
        /// OutputFormat, into a new BitmapMemoryStream of the page.
        /// </summary>
        public void GenerateThumbnail(PrintDocumentPage page, double screenScaleFactor)
        {
            DocumentPage documentPage = (DocumentPage)page.Document.documentPages[page.PageNumber];
            double factorX = screenScaleFactor * page.ScaleX;
            double factorY = screenScaleFactor * page.ScaleY;

            RenderTargetBitmap bitmap = new RenderTargetBitmap((int)(page.PagePosition.Width * factorX),
                                                               (int)(page.PagePosition.Height * factorY),
                                                               96 * factorX, 96 * factorY, PixelFormats.Pbgra32);
            bitmap.Render(documentPage.Visual);

            BitmapEncoder encoder;
            switch (OutputFormat)
            {
                case OutputFormat.Jpeg:
                    JpegBitmapEncoder jpegEncoder = new JpegBitmapEncoder();
                    // Low to Super spread over the quality levels 1 to 100
                    jpegEncoder.QualityLevel = 1 + (int)OutputQuality * 33;
                    encoder = jpegEncoder;
                    break;
                case OutputFormat.Gif:
                    encoder = new GifBitmapEncoder();
                    break;
                default:
                    encoder = new PngBitmapEncoder();
                    break;
            }
            encoder.Frames.Add(BitmapFrame.Create(bitmap));

            page.BitmapMemoryStream = new MemoryStream();
            encoder.Save(page.BitmapMemoryStream);
            page.BitmapMemoryStream.Position = 0;
        }
    }
}
