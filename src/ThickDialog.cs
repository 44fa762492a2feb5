/*
 * Callers set Thick and Dash before showing the dialog and read them back after OK.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PdfEditer
{
    /// <summary>
    /// Asks for the line width in pixels and the dash style.
    /// </summary>
    public class ThickDialog : Form
    {
        private Label lbThick;
        private NumericUpDown nudThick;
        private Label lbDash;
        private ComboBox cbDash;
        private Button btOK;
        private Button btCancel;

        public int Thick
        {
            get { return (int)nudThick.Value; }
            // NumericUpDown rejects values outside 1 to 500 with an exception.
            set { nudThick.Value = value; }
        }

        public DashStyle Dash
        {
            // Reading Dash before any item is selected throws, since a null SelectedItem cannot be
            // unboxed.
            get { return (DashStyle)cbDash.SelectedItem; }
            set { cbDash.SelectedItem = value; }
        }

        public ThickDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbThick = new System.Windows.Forms.Label();
            this.nudThick = new System.Windows.Forms.NumericUpDown();
            this.lbDash = new System.Windows.Forms.Label();
            this.cbDash = new System.Windows.Forms.ComboBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbThick
            // 
            this.lbThick.AutoSize = true;
            this.lbThick.Location = new System.Drawing.Point(12, 15);
            this.lbThick.Text = "宽度(像素)：";
            // 
            // nudThick
            // 
            this.nudThick.Location = new System.Drawing.Point(110, 12);
            this.nudThick.Minimum = 1;
            this.nudThick.Maximum = 500;
            this.nudThick.Size = new System.Drawing.Size(120, 21);
            // 
            // lbDash
            // 
            this.lbDash.AutoSize = true;
            this.lbDash.Location = new System.Drawing.Point(12, 47);
            this.lbDash.Text = "线型：";
            // 
            // cbDash
            // 
            this.cbDash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDash.Items.AddRange(new object[] {
            DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot});
            this.cbDash.Location = new System.Drawing.Point(110, 44);
            this.cbDash.Size = new System.Drawing.Size(120, 21);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(74, 80);
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.Text = "确定";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(155, 80);
            this.btCancel.Size = new System.Drawing.Size(75, 25);
            this.btCancel.Text = "取消";
            // 
            // ThickDialog
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(244, 117);
            this.Controls.Add(this.lbThick);
            this.Controls.Add(this.nudThick);
            this.Controls.Add(this.lbDash);
            this.Controls.Add(this.cbDash);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "线条宽度";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
