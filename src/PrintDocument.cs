/*
 * Holds one XPS document's file name, package and per-page lists, plus the OutputFormat choices;
 * previews select Png.
 */
using System.Collections;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Documents;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;

namespace PrintMgr
{
    public enum OutputFormat
    {
        Jpeg,
        Png,
        Gif
    }

    public class PrintDocument
    {
        public string XpsFileName;
        public XpsDocument xpsDocument;
        public ArrayList documentBitmaps;

        /// <summary>
        /// Indexed by PrintDocumentPage.PageNumber; each entry must be a DocumentPage whose Visual
        /// is a FixedPage.
        /// </summary>
        public ArrayList documentPages; //  List<DocumentPage> 
        public ArrayList documentPageInfo;  //  List<PrintDocumentPage>
    }
}
