/*
 * Declares a contract with one method, OpenFiles, taking an untyped Array.
 */
using System;

using System.Windows.Forms;

namespace PrintMgr
{
    public interface IDropFileTarget
    {
        void OpenFiles(Array a);
    }

}
