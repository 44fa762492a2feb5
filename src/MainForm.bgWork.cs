using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.ComponentModel;
using PdfEditer;

namespace PdfEditer
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Selects the job in bgWork_DoWork: 0 none, 1 open, 2 save. Must be set before each
        /// RunWorkerAsync.
        /// </summary>
        private int bgWorkFlag = 0;
        private System.ComponentModel.BackgroundWorker bgWork;

    }
}
