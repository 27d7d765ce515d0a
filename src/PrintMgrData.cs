using System.Collections;
using System.Drawing;

namespace PrintMgr
{
    /// <summary>
    /// collection of data used in PrintMgr
    /// </summary>
    public class PrintMgrData
    {
        /// <summary>
        /// collection of the documents in the Print Manager Layout
        /// </summary>
        public ArrayList documents = new ArrayList();
        /// <summary>
        /// current structure can contain only one page media size
        /// </summary>
        public Size mediaSize = new Size(420, 297);

        /// <summary>
        /// The media size defaults to 420 by 297, a landscape A3 sheet in millimetres. The
        /// documents list starts empty.
        /// </summary>
        public PrintMgrData()
        {
        }
    }
}
