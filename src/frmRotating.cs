/*
 * A progress window without a control box; lableInfo and FixInfo both set the label, and Refresh
 * repaints it at once so it updates while the caller keeps the UI thread busy.
 */
using System.Windows.Forms;

namespace PdfEditer
{
    /// <summary>
    /// Shown while pages are turned; the label names the page being turned.
    /// </summary>
    public class frmRotating : Form
    {
        private Label lbInfo;

        public frmRotating()
        {
            InitializeComponent();
        }

        public void lableInfo(string info)
        {
            lbInfo.Text = "正在旋转：第 " + info + " 页……";
            lbInfo.Refresh();
        }

        public void FixInfo(string info)
        {
            lableInfo(info);
        }

        private void InitializeComponent()
        {
            this.lbInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbInfo.Text = "正在旋转……";
            // 
            // frmRotating
            // 
            this.ClientSize = new System.Drawing.Size(260, 70);
            this.ControlBox = false;
            this.Controls.Add(this.lbInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "旋转";
            this.ResumeLayout(false);
        }
    }
}
