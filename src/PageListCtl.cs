/*
 * Shows the pages of the current document as list items, either as rows in Details view or as
 * 80×80 thumbnails in LargeIcon view. LoadFile rebuilds the items from Pool.CurPageCount, with
 * every item pointing at a shared placeholder at imgList index 0. UpdImgs then renders thumbnails
 * only for the items currently visible. Rendered thumbnails live in a ring of slots tracked by
 * BuffUseAry, so older thumbnails go back to the placeholder as new ones are drawn. Selection
 * flows both ways: clicks write Pool.CurPageIdx, and SyncSelection pushes Pool.CurPageIdx into the
 * list with UsrCtl cleared so the change is not echoed back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PdfEditer
{
    public class PageListCtl : UserControl
    {
        /// <summary>
        /// Size at which every thumbnail and the placeholder are drawn; LoadFile also sets it as
        /// imgList's image size.
        /// </summary>
        public static Size imgSize = new Size(80, 80);
        //内存占用的图像数
        private readonly int ImgBuffSize = 100;
        //1 - ImgBuffSize 为存储图像的Index； 0 为没有存储图像的Index；
        private int[] BuffUseAry = null;
        //向图像加入的当前index索引
        private int BuffUseCur = 1;
        private IContainer components = null;

        /// <summary>
        /// Slot 0 holds the placeholder that every unrendered item points to; slot k from 1 up
        /// holds the thumbnail of the page recorded in BuffUseAry[k].
        /// </summary>
        private ImageList imgList;
        private ListViewEx lvList;
        private ColumnHeader columnHeader1;
        private Label lbTitle;
        private Panel pnTitleTitle;
        private RadioButton rb2;
        private RadioButton rb1;

        /// <summary>
        /// Cleared only while SyncSelection changes the selection from code, so
        /// lvList_SelectedIndexChanged neither writes that selection back to Pool.CurPageIdx nor
        /// starts a render.
        /// </summary>
        private bool UsrCtl = true;
        //正在加载图像
        private bool IsHandling = false;
        //线程正在运行，有工作可做
        private bool HaveWork = false;
        //---------------------------------------------------------------------------
        public void SyncSelection()
        {
            UsrCtl = false;

            // A negative page index means no page is current; otherwise the index must be below
            // the item count, since it indexes lvList.Items directly.
            if (Pool.CurPageIdx < 0)
                lvList.SelectedItems.Clear();
            else
            {
                lvList.Items[Pool.CurPageIdx].EnsureVisible();
                lvList.Items[Pool.CurPageIdx].Selected = true;
            }

            UsrCtl = true;
        }
        //---------------------------------------------------------------------------
        //导入文件
        public void LoadFile(string filename)
        {
                Pool.Info = "处理中 " + filename;
                Pool.PbValue = 0;

                //清除List项和图像
                lvList.Items.Clear();
                imgList.Images.Clear();
                imgList.ImageSize = imgSize;
                // BuffUseAry[k] holds the page index whose thumbnail sits in imgList slot k, or -1
                // if slot k is empty; with 100 entries, slots 1 to 99 take thumbnails and entry 0
                // stays -1.
                BuffUseAry = new int[ImgBuffSize];
                for (int i = 0; i < BuffUseAry.Length; i++) BuffUseAry[i] = -1;
                // Filling restarts at slot 1 because slot 0 is the placeholder added next.
                BuffUseCur = 1;

                Bitmap map = IOs.GetImgPage();
                // A 1×1 bitmap stands in when there is no placeholder image, so index 0 still
                // exists and thumbnail slots stay aligned with BuffUseAry.
                if (map == null)
                    imgList.Images.Add(new Bitmap(1, 1));
                else
                {
                    imgList.Images.Add(new Bitmap(map, imgSize));
                    map.Dispose();
                }

                //添加空白页
                lvList.Visible = false;
                for (int i = 0; i < Pool.CurPageCount; i++)
                {
                    ListViewItem lv = new ListViewItem("第 " + (i + 1));

                    lv.ImageIndex = 0;
                    lvList.Items.Add(lv);

                    // Progress runs from 0 up to below 100 here: for example, 4 pages give 0, 25,
                    // 50 and 75, and 100 is set after the loop. With no pages the loop body never
                    // runs, so there is no division by zero.
                    Pool.PbValue = i * 100 / Pool.CurPageCount;
                }
                lvList.Visible = true;

                if (lvList.Items.Count > 0) lvList.Items[0].Selected = true;
                //发起更新图像
                UpdImgs();

                Pool.PbValue = 100;
                Pool.Info = "";

                // If rb1 was checked, clearing it raises rb1_CheckedChanged, which already
                // switches to Details and refits the column; the next line sets Details either
                // way.
                rb1.Checked = false;
                rb2.Checked = true;
                lvList.View = rb2.Checked ? View.Details : View.LargeIcon;
        }
        //---------------------------------------------------------------------------
        private void UpdImgsHandle()
        {
            // Marks a pass as running so UpdImgs only flags new requests instead of starting
            // another pass; HaveWork is reset so that only requests made during this pass count.
            IsHandling = true;
            HaveWork = false;

            // Any exception from probing or rendering ends the pass quietly. The flag handling
            // after the catch still runs: a pending request starts a fresh pass, otherwise
            // IsHandling is cleared.
            try
            {
                // Probes the list area every 10 pixels in both directions with GetItemAt to find
                // visible items still on the placeholder; a 260×265 list takes 26×27 = 702 probes.
                int TestSpace = 10;

                List<ListViewItem> ls = new List<ListViewItem>();
                for (int x = 0; x < lvList.Width; x += TestSpace)
                {
                    // A request flagged during the pass stops the probing early, and the pass then
                    // restarts from the top.
                    if (HaveWork) break;

                    for (int y = 0; y < lvList.Height; y += TestSpace)
                    {
                        ListViewItem li = lvList.GetItemAt(x, y);
                        if (li != null)
                            if (!ls.Contains(li))
                                if (li.ImageIndex == 0) ls.Add(li);
                    }
                }

                for (int i = 0; i < ls.Count; i++)
                {
                    if (HaveWork) break;

                    Bitmap map = PdfRenderer.GetPageImg(ls[i].Index, 20);
                    Bitmap map1 = new Bitmap(imgSize.Width, imgSize.Height);
                    // The page bitmap is drawn into the 80×80 thumbnail at the rectangle that
                    // Tools.GenRectangle derives from the two sizes.
                    Rectangle rect = Tools.GenRectangle(imgSize, map.Size);

                    Graphics g = Graphics.FromImage(map1);
                    g.DrawImage(map, rect);
                    g.Save();
                    g.Dispose();

                    map.Dispose();

                    // If this slot already holds another page, that page's item falls back to the
                    // placeholder and its image is overwritten. An empty slot is appended instead,
                    // and it lands at index BuffUseCur because slots fill in the order 1, 2, 3…
                    // after each LoadFile.
                    if (BuffUseAry[BuffUseCur] >= 0)
                    {
                        lvList.Items[BuffUseAry[BuffUseCur]].ImageIndex = 0;
                        imgList.Images[BuffUseCur] = map1;
                    }
                    else
                        imgList.Images.Add(map1);

                    BuffUseAry[BuffUseCur] = ls[i].Index;
                    ls[i].ImageIndex = BuffUseCur;
                    BuffUseCur++;

                    // Wraps to 1, never 0: after slot 99 the next render reuses slot 1, so at most
                    // 99 thumbnails are kept.
                    if (BuffUseCur >= BuffUseAry.Length) BuffUseCur = 1;
                }
            }
            catch (Exception)
            {
            }
            //--------------------------------------
            //判断是否有工作，若无新工作，退出线程。
            if (HaveWork)
                UpdImgsHandle();
            else
                IsHandling = false;
            //--------------------------------------
        }
        //---------------------------------------------------------------------------
        //发起更新图像请求
        public void UpdImgs()
        {
            // Details view shows no large images, so nothing is rendered; switching back to
            // LargeIcon calls UpdImgs again from rb1_CheckedChanged.
            if (lvList.View == View.Details) return;

            //更新图像的线程正在运行，则挂起工作，该线程结束后重新运行。
            if (IsHandling) HaveWork = true; else UpdImgsHandle();
        }
        //---------------------------------------------------------------------------
        public void SetPageImage(int num, Bitmap map)
        {
            // Replaces the thumbnail of page num only if that page currently holds a slot; pages
            // on the placeholder are left alone. BuffUseAry must already exist, so LoadFile has to
            // run first.
            for (int x = 0; x < BuffUseAry.Length; x++)
                if (BuffUseAry[x] == num)
                    if (imgList.Images.Count > x)
                    {
                        imgList.Images[x] = map;
                        lvList.Invalidate();
                    }
        }
        //---------------------------------------------------------------------------
        public PageListCtl()
        {
            InitializeComponent();
            // Wheel scrolling changes which items are visible, so it requests a render, like the
            // scroll events wired in InitializeComponent.
            lvList.MouseWheel += new MouseEventHandler(lvList_MouseWheel);
        }
        //---------------------------------------------------------------------------
        private void lvList_MouseWheel(object sender, MouseEventArgs e)
        {
            UpdImgs();
        }
        //---------------------------------------------------------------------------
        private void lvList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes made by SyncSelection skip both the write-back and the render.
            if (UsrCtl)
            {
                if (lvList.SelectedItems.Count > 0)
                    Pool.CurPageIdx = lvList.SelectedIndices[0];

                UpdImgs();
            }
        }
        //---------------------------------------------------------------------------
        private void lvList_Click(object sender, EventArgs e)
        {
            // Unlike SelectedIndexChanged, a click updates Pool.CurPageIdx regardless of UsrCtl.
            if (lvList.SelectedItems.Count > 0)
                Pool.CurPageIdx = lvList.SelectedIndices[0];
            UpdImgs();
        }
        //---------------------------------------------------------------------------
        private void lvList_Scrolled(object sender, EventArgs e)
        {
            UpdImgs();
        }
        //---------------------------------------------------------------------------
        private void lvList_SizeChanged(object sender, EventArgs e)
        {
            int x = lvList.Width - 5;
            // Keeps the single column just inside the list width, so a width of 260 gives 255; a
            // list narrower than 10 pixels gets 30 instead.
            if (x < 5) x = 30;
            lvList.Columns[0].Width = x;

            UpdImgs();
        }
        //---------------------------------------------------------------------------
        private void rb1_CheckedChanged(object sender, EventArgs e)
        {
            // rb1 (缩略) checked shows large icons, otherwise Details (rb2, 详情). Details needs the column refit,
            // icons need thumbnails.
            lvList.View = rb1.Checked ? View.LargeIcon : View.Details;
            // UpdImgs would return at once in Details view, so only the column is refitted there.
            if (lvList.View == View.Details)
                lvList_SizeChanged(sender, e);
            else
                UpdImgs();
        }
        //---------------------------------------------------------------------------

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.pnTitleTitle = new System.Windows.Forms.Panel();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lvList = new PdfEditer.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.pnTitleTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imgList.ImageSize = new System.Drawing.Size(200, 200);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnTitleTitle
            // 
            this.pnTitleTitle.BackColor = System.Drawing.Color.DimGray;
            this.pnTitleTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnTitleTitle.Controls.Add(this.rb2);
            this.pnTitleTitle.Controls.Add(this.rb1);
            this.pnTitleTitle.Controls.Add(this.lbTitle);
            this.pnTitleTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTitleTitle.Location = new System.Drawing.Point(0, 0);
            this.pnTitleTitle.Name = "pnTitleTitle";
            this.pnTitleTitle.Size = new System.Drawing.Size(260, 30);
            this.pnTitleTitle.TabIndex = 3;
            // 
            // rb2
            // 
            this.rb2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rb2.AutoSize = true;
            this.rb2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb2.ForeColor = System.Drawing.Color.White;
            this.rb2.Location = new System.Drawing.Point(208, 7);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(47, 16);
            this.rb2.TabIndex = 2;
            this.rb2.Text = "详情";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rb1.AutoSize = true;
            this.rb1.Checked = true;
            this.rb1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb1.ForeColor = System.Drawing.Color.White;
            this.rb1.Location = new System.Drawing.Point(143, 7);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(59, 16);
            this.rb1.TabIndex = 1;
            this.rb1.TabStop = true;
            this.rb1.Text = "缩略";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(4, 7);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(49, 13);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "主题：";
            // 
            // lvList
            // 
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.GridLines = true;
            this.lvList.HideSelection = false;
            this.lvList.LargeImageList = this.imgList;
            this.lvList.Location = new System.Drawing.Point(0, 30);
            this.lvList.MultiSelect = false;
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(260, 265);
            this.lvList.TabIndex = 0;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.HScroll += new System.EventHandler(this.lvList_Scrolled);
            this.lvList.VScroll += new System.EventHandler(this.lvList_Scrolled);
            this.lvList.SelectedIndexChanged += new System.EventHandler(this.lvList_SelectedIndexChanged);
            this.lvList.SizeChanged += new System.EventHandler(this.lvList_SizeChanged);
            this.lvList.Click += new System.EventHandler(this.lvList_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "第";
            this.columnHeader1.Width = 70;
            // 
            // PageListCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvList);
            this.Controls.Add(this.pnTitleTitle);
            this.Name = "PageListCtl";
            this.Size = new System.Drawing.Size(260, 295);
            this.pnTitleTitle.ResumeLayout(false);
            this.pnTitleTitle.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
