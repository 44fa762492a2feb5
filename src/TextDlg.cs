/*
 * Enter adds a line in the box rather than confirming, so the text is confirmed by clicking 确定,
 * and UserText returns it as typed.
 */
using System.Windows.Forms;

namespace PdfEditer
{
    /// <summary>
    /// Asks for the text of a new text mark.
    /// </summary>
    public class TextDlg : Form
    {
        private TextBox tbText;
        private Button btOK;
        private Button btCancel;

        public string UserText
        {
            get { return tbText.Text; }
        }

        public TextDlg()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tbText = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbText
            // 
            this.tbText.AcceptsReturn = true;
            this.tbText.Location = new System.Drawing.Point(12, 12);
            this.tbText.Multiline = true;
            this.tbText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbText.Size = new System.Drawing.Size(320, 120);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(176, 142);
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.Text = "确定";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(257, 142);
            this.btCancel.Size = new System.Drawing.Size(75, 25);
            this.btCancel.Text = "取消";
            // 
            // TextDlg
            // 
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(344, 179);
            this.Controls.Add(this.tbText);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "插入文字";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
