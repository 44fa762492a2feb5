using System.Windows.Forms;
using System.ComponentModel;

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

        /// <summary>
        /// bgWork_DoWork works on the form's controls, which belong to the UI thread (a control
        /// whose window is made on the worker is never painted), so the worker hands it to that
        /// thread.
        /// </summary>
        private void bgWork_DoWorkOnUI(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new DoWorkEventHandler(this.bgWork_DoWork), sender, e);
        }

    }
}
