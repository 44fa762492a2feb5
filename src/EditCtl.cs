/*
 * Scrolls a page editing control inside a panel, using two scroll bars or, in Move mode, by
 * dragging the page. The page's Top and Left hold the offset, which runs from panel size minus
 * page size up to at most 0. UpdLayout works out the step ScrollDis and each bar's range, returns
 * the page to its top-left and calls UpdScroll to match the bars to it. The Scroll handlers act
 * only while UserCtl is true, and UpdScroll is what first sets it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PdfEditer
{
    public class EditCtl: UserControl
    {
        /// <summary>
        /// Pixels per scroll-bar step, recomputed in UpdLayout as two thirds of the panel's smaller
        /// side, and at least 1.
        /// </summary>
        public int ScrollDis = 100;
        private bool UserCtl = false;
		/// <summary>
		/// (-1,-1) means no drag is in progress.
		/// </summary>
		public Point MouseDownPoint = new Point(-1, -1);
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.VScrollBar vsBar;
		private System.Windows.Forms.HScrollBar hsBar;
		private System.Windows.Forms.Panel pnMap;
		private PageEditCtl pcCur;

		public void UpdPageImage() => pcCur.UpdPageImage();

		public void UpdPage() => pcCur.UpdPage();

		public void UpdCursor() => pcCur.UpdCursor();

		public void UpdScroll()
        {
            UserCtl = false;
            // Rounds up to whole steps: Top -250 with a step of 100 gives 2 + 1 = 3.
            vsBar.Value = -pcCur.Top / ScrollDis + (-pcCur.Top % ScrollDis > 0 ? 1 : 0);
            hsBar.Value = -pcCur.Left / ScrollDis + (-pcCur.Left % ScrollDis > 0 ? 1 : 0);
            UserCtl = true;
        }

		public void UpdLayout()
        {
            int temp = pnMap.Height * 2 / 3;
            int temp2 = pnMap.Width * 2 / 3;
            // A 600 by 450 panel gives 400 and 300, so the step is 300.
            ScrollDis = temp > temp2 ? temp2 : temp;
            // A panel under two pixels on a side, as when the window is minimised, would give 0.
            if (ScrollDis < 1) ScrollDis = 1;

            if(pcCur.Height > pnMap.Height)
            {
                vsBar.Maximum = (pcCur.Height - pnMap.Height);
                // This is the hidden height in whole steps, rounded up: a 1000-pixel page in a 450
                // panel hides 550, so 550 / 300 = 1, plus 1 for the remainder, giving 2.
                vsBar.Maximum = vsBar.Maximum / ScrollDis + (vsBar.Maximum % ScrollDis == 0 ? 0 : 1);
                vsBar.Visible = true;
            }
            else
            {
                vsBar.Maximum = 0;
                vsBar.Visible = false;                
            }

            if(pcCur.Width > pnMap.Width)
            {
                hsBar.Maximum = (pcCur.Width - pnMap.Width);
                hsBar.Maximum = hsBar.Maximum / ScrollDis + (hsBar.Maximum % ScrollDis == 0 ? 0 : 1);
                hsBar.Visible = true;
            }
            else
            {
                hsBar.Maximum = 0;
                hsBar.Visible = false;
            }
            // Every layout update scrolls back to the top-left.
            pcCur.Top = pcCur.Left = 0;
            UpdScroll();
            // Mono drops the layout that a bar asks for while another layout runs, so a bar shown
            // from within the nested call is docked here.
            PerformLayout();
        }

        public void AroundAdd(int val)
        {
            pcCur.AroundAdd(val);
            UpdLayout();
        }

		public void LoadPage(int page)
        {
            pcCur.LoadPage(page);
            UpdLayout();
        }

		public void LoadWelcome() => pcCur.LoadWelcome();

		public void LoadFile(string file)
        {
        }

		public EditCtl()
        {
            InitializeComponent();
        }

		private void pnMap_SizeChanged(object sender, EventArgs e) => UpdLayout();

		private void vsBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (UserCtl)
            {
                // The last step can overshoot, so the offset is clamped to line up the page's
                // bottom with the panel's: value 2 of step 300 gives -600, which is clamped to
                // -550.
                int temp = -e.NewValue * ScrollDis;
                if (-temp > pcCur.Height - pnMap.Height)
                    temp = pnMap.Height - pcCur.Height;
                pcCur.Top = temp;
            }
        }

		private void hsBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (UserCtl)
            {
                int temp = -e.NewValue * ScrollDis;
                if (-temp > pcCur.Width - pnMap.Width)
                    temp = pnMap.Width - pcCur.Width;
                pcCur.Left = temp;
            }
        }
		public bool IsMouseDown
		{
			get => MouseDownPoint.X != -1 || MouseDownPoint.Y != -1;
		}

		/// <summary>
		/// A press inside the selected mark's Bounds starts no drag.
		/// </summary>
		private void pcCur_MouseDown(object sender, MouseEventArgs e)
        {
            if(Pool.CtlType == UserCtlType.Move && (Pool.CurGdi == null || !Pool.CurGdi.Bounds.Contains(e.Location)))
                MouseDownPoint = e.Location;
        }

		private void pcCur_MouseMove(object sender, MouseEventArgs e)
        {
            if (Pool.CtlType == UserCtlType.Move && (Pool.CurGdi == null || !Pool.CurGdi.Bounds.Contains(e.Location)) && IsMouseDown)
            {
                switch (Pool.CtlType)
                {
                    case UserCtlType.Move:
                        // e.X is relative to the page control, which moves with the drag, so
                        // adding the motion since the press keeps the grabbed point under the
                        // cursor: Left -100, press at 300 and pointer at 350 give -50.
                        int x = pcCur.Left + e.X - MouseDownPoint.X;
                        if (-x > pcCur.Width - pnMap.Width) x = pnMap.Width - pcCur.Width;
                        // A page narrower than the panel makes the first bound positive, and this
                        // line pins it at 0.
                        if (x > 0) x = 0;

                        int y = pcCur.Top + e.Y - MouseDownPoint.Y;
                        if (-y > pcCur.Height - pnMap.Height) y = pnMap.Height - pcCur.Height;
                        if (y > 0) y = 0;

                        pcCur.Location = new Point(x, y);
                        UpdScroll();
                        break;
                }
            }
        }

		private void pcCur_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag even when the button is released over the selected mark.
            if (Pool.CtlType == UserCtlType.Move)
                MouseDownPoint = new Point(-1, -1);
        }

		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A LargeChange of 1 lets a bar's Value reach its Maximum, so the value counts whole
        /// ScrollDis steps.
        /// </summary>
        private void InitializeComponent()
        {
			this.vsBar = new System.Windows.Forms.VScrollBar();
			this.hsBar = new System.Windows.Forms.HScrollBar();
			this.pnMap = new System.Windows.Forms.Panel();
			this.pcCur = new PageEditCtl();
			this.pnMap.SuspendLayout();
			this.SuspendLayout();
			// 
			// vsBar
			// 
			this.vsBar.Dock = System.Windows.Forms.DockStyle.Right;
			this.vsBar.LargeChange = 1;
			this.vsBar.Location = new System.Drawing.Point(640, 0);
			this.vsBar.Name = "vsBar";
			this.vsBar.Size = new System.Drawing.Size(17, 496);
			this.vsBar.TabIndex = 1;
			this.vsBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vsBar_Scroll);
			// 
			// hsBar
			// 
			this.hsBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hsBar.LargeChange = 1;
			this.hsBar.Location = new System.Drawing.Point(0, 479);
			this.hsBar.Name = "hsBar";
			this.hsBar.Size = new System.Drawing.Size(640, 17);
			this.hsBar.TabIndex = 2;
			this.hsBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsBar_Scroll);
			// 
			// pnMap
			// 
			this.pnMap.BackColor = System.Drawing.Color.DimGray;
			this.pnMap.Controls.Add(this.pcCur);
			this.pnMap.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnMap.Location = new System.Drawing.Point(0, 0);
			this.pnMap.Name = "pnMap";
			this.pnMap.Size = new System.Drawing.Size(640, 479);
			this.pnMap.TabIndex = 3;
			this.pnMap.SizeChanged += new System.EventHandler(this.pnMap_SizeChanged);
			// 
			// pcCur
			// 
			this.pcCur.BackColor = System.Drawing.Color.White;
			this.pcCur.BackImg = null;
			this.pcCur.Location = new System.Drawing.Point(0, 0);
			this.pcCur.Name = "pcCur";
			this.pcCur.Size = new System.Drawing.Size(329, 421);
			this.pcCur.TabIndex = 0;
			this.pcCur.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pcCur_MouseDown);
			this.pcCur.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcCur_MouseMove);
			this.pcCur.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pcCur_MouseUp);
			// 
			// EditCtl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.pnMap);
			this.Controls.Add(this.hsBar);
			this.Controls.Add(this.vsBar);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "EditCtl";
			this.Size = new System.Drawing.Size(657, 496);
			this.pnMap.ResumeLayout(false);
			this.ResumeLayout(false);

        }
    }
}
