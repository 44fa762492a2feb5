/*
 * A modal dialog that hashes the code typed into its box through Register and reports the outcome
 * in a message box. A match also stores the result in the user's application-data folder.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace PdfEditer
{
    /// <summary>
    /// The registration dialog: a code whose MD5 digest, in Base64, is the line that
    /// MainForm.Init accepts is written to the Htlib file; any other code is refused.
    /// </summary>
    public class FrmReg : Form
    {
        private const string RegLine = @"QU0pN5XYORurw4Jss9CLkA==";

        private Label lbCode;
        private TextBox tbCode;
        private Button btOK;
        private Button btCancel;

        public FrmReg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the accepted line as the Htlib file's first line when the code matches; returns
        /// whether it did.
        /// </summary>
        public bool Register(string code)
        {
            MD5 md5 = MD5.Create();
            // The UTF-8 bytes of the code give a 16-byte MD5 digest, which Base64 writes as 24
            // characters, the same length as RegLine.
            string line = Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(code)));
            if (line != RegLine) return false;
            // WriteAllText replaces any earlier Htlib content, so the file then holds this line
            // and one newline.
            File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/Htlib", line + Environment.NewLine);
            return true;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (Register(tbCode.Text.Trim()))
            {
                MessageBox.Show("注册成功，重新启动程序后生效。", "注册", MessageBoxButtons.OK);
                // A wrong code leaves DialogResult unset, so the dialog stays open for another
                // try.
                this.DialogResult = DialogResult.OK;
            }
            else MessageBox.Show("注册码错误！", "注册", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void InitializeComponent()
        {
            this.lbCode = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbCode
            // 
            this.lbCode.AutoSize = true;
            this.lbCode.Location = new System.Drawing.Point(12, 15);
            this.lbCode.Text = "注册码：";
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(80, 12);
            this.tbCode.Size = new System.Drawing.Size(250, 21);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(174, 46);
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.Text = "注册";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(255, 46);
            this.btCancel.Size = new System.Drawing.Size(75, 25);
            this.btCancel.Text = "取消";
            // 
            // FrmReg
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(344, 83);
            this.Controls.Add(this.lbCode);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
