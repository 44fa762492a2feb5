/*
 * Hosts one PDF page for editing in a PictureBox. LoadPage gets the page's edit data from Pool and
 * its background from PdfRenderer, rotates the bitmap by the page's Around angle and sizes the
 * control to it; LoadWelcome shows a welcome image instead. The mouse handlers form a press, move
 * and release cycle: MouseDown stores the press point in PntSv and picks a mode in FlagPress
 * (draw, resize, move or select), MouseMove applies that mode step by step, and MouseUp finishes a
 * new shape, passes it to Pool.AddObj and resets the shared state. PntSv equal to (-1,-1) means no
 * press is active, which IsPress checks and MouseUp restores. The Paint handler draws the page
 * objects, the shape being built, the selection overlay and a tool preview, and UpdPageImage
 * captures that view as a thumbnail for the page list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PdfEditer
{
    /// <summary>
    /// 页面编辑控件
    /// </summary>
    public class PageEditCtl : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to fill the control, so its mouse coordinates are the control's own; LoadPage
        /// sizes the control to the bitmap, so StretchImage then shows the background at one image
        /// pixel per screen pixel.
        /// </summary>
        private PictureBox pbMap;

        /// <summary>
        /// 页面序号
        /// </summary>
        public int PageIndex = -1;

        /// <summary>
        /// 编辑页面
        /// </summary>
        public EditPage Page;

        /// <summary>
        /// 内部背景图片变量
        /// </summary>
        private Bitmap _BackImg;

        /// <summary>
        /// 上次按压点位置
        /// </summary>
        private Point PntSv = new Point(-1, -1);

        /// <summary>
        /// 按压状态标志
        /// </summary>
        public int FlagPress;

        /// <summary>
        /// 当前创建中对象
        /// </summary>
        private GdiObj CurGO;

        /// <summary>
        /// 移动标志
        /// 0=无动作
        /// 1=调节尺寸
        /// 2=移动位置
        /// </summary>
        private int FlagMove;

        /// <summary>
        /// 清除正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 控件初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.pbMap = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pbMap
            // 
            this.pbMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMap.Location = new System.Drawing.Point(0, 0);
            this.pbMap.Name = "pbMap";
            this.pbMap.Size = new System.Drawing.Size(282, 361);
            this.pbMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMap.TabIndex = 0;
            this.pbMap.TabStop = false;
            this.pbMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbMap_MouseMove);
            this.pbMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMap_MouseDown);
            this.pbMap.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMap_Paint);
            this.pbMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMap_MouseUp);
            // 
            // PageEditCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbMap);
            this.Name = "PageEditCtl";
            this.Size = new System.Drawing.Size(282, 361);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 页面背景图片
        /// </summary>
        public Bitmap BackImg
        {
            get { return _BackImg; }
            set
            {
                // The previous bitmap is disposed before the new one is stored, so the control
                // owns whatever is assigned here and a caller must not keep using a bitmap it
                // handed over once another one replaces it.
                if (_BackImg != null) _BackImg.Dispose();
                _BackImg = value;
                // The picture box shows this same instance, so in-place changes such as the
                // RotateFlip in LoadPage appear when it repaints.
                pbMap.Image = value;
            }
        }

        /// <summary>
        /// 更新页面编辑图片
        /// </summary>
        public void UpdPageImage()
        {
            // Without a page list there is nowhere to put the thumbnail, so nothing is rendered.
            if (Pool.PageLsCtl!=null)
            {
                Bitmap bt = new Bitmap(pbMap.Size.Width, pbMap.Size.Height);
                // DrawToBitmap captures the picture box as painted, including the objects,
                // selection overlay and previews drawn by pbMap_Paint, not just the background.
                pbMap.DrawToBitmap(bt, new Rectangle(0, 0, pbMap.Width, pbMap.Height));
                Bitmap bo = new Bitmap(PageListCtl.imgSize.Width, PageListCtl.imgSize.Height);
                // Tools.GenRectangle gets the thumbnail size and the capture size, and the capture
                // is drawn into the rectangle it returns on the thumbnail canvas.
                Rectangle rect = Tools.GenRectangle(bo.Size, bt.Size);
                Graphics g = Graphics.FromImage(bo);
                g.DrawImage(bt, rect);
                g.Save();
                g.Dispose();
                bt.Dispose();
                // bo is not disposed here; it is handed to the page list under PageIndex.
                Pool.PageLsCtl.SetPageImage(PageIndex, bo);
            }
        }

        /// <summary>
        /// 更新页面显示
        /// </summary>
        public void UpdPage()
        {
            // Only queues a repaint; pbMap_Paint rebuilds the picture from Page and Pool.
            pbMap.Invalidate();
        }

        /// <summary>
        /// 更新鼠标光标
        /// </summary>
        public void UpdCursor()
        {
            // Move shows a hand and every drawing or inserting tool a cross; a tool value not
            // listed leaves the cursor as it was.
            switch (Pool.CtlType)
            {
                case UserCtlType.Move: pbMap.Cursor = Cursors.Hand; break;
                case UserCtlType.DrawPen:
                case UserCtlType.DrawBrush:
                case UserCtlType.DrawRubber:
                case UserCtlType.DrawLine:
                case UserCtlType.DrawRect:
                case UserCtlType.DrawEllipse:
                case UserCtlType.AddImage:
                case UserCtlType.AddText:
                    pbMap.Cursor = Cursors.Cross; break;
            }
        }

        /// <summary>
        /// 选择页面项
        /// </summary>
        /// <param name="idx">序号</param>
        public void LoadPage(int idx)
        {
            // Undocking lets the control take the bitmap's size below instead of filling its
            // parent; LoadWelcome docks it again.
            this.Dock = DockStyle.None;
            PageIndex = idx;//设置当前序号
            Page = Pool.GetEditPage(idx);//取编辑修改页面
            // Goes through the BackImg setter, which disposes the bitmap shown before.
            BackImg = PdfRenderer.GetPageImg(idx);//读取当前背景图
            //如果读取不到则清除后退出
            if (BackImg == null)
            {
                // With no background the control collapses to zero size, and both resolutions are
                // set to 1 rather than kept from an earlier page.
                Size = new Size(0, 0);
                Page.HResolution = 1;
                Page.VResolution = 1;
                return;
            }
            //如果需要旋转则进行旋转
            switch (Page.Around)
            {
                // RotateFlip turns the bitmap in place; only 90, 180 and 270 rotate, and any other
                // Around value leaves the image as rendered.
                case 270: BackImg.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
                case 180: BackImg.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                case 90: BackImg.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
            }
            //设置显示尺寸
            Size = BackImg.Size;
            // The size above is read after rotation, so a 90 or 270 turn swaps width and height;
            // the bitmap's DPI is then stored on the page.
            Page.HResolution = BackImg.HorizontalResolution;
            Page.VResolution = BackImg.VerticalResolution;
        }

        /// <summary>
        /// 页面角度增减
        /// </summary>
        /// <param name="val"></param>
        public void AroundAdd(int val)
        {
            if (Page != null)
            {
                // 360 is added before the remainder, so 270 + 90 gives 0 and 0 - 90 gives 270.
                Page.Around = (Page.Around + val + 360) % 360;
                // Reloading fetches the background again from PdfRenderer and applies the new
                // angle to it.
                LoadPage(PageIndex);
            }
        }

        /// <summary>
        /// 加载欢迎页面
        /// </summary>
        public void LoadWelcome()
        {
            // Filling the parent and clearing Page and PageIndex means pbMap_Paint draws no page
            // objects over the welcome image.
            Dock = DockStyle.Fill;
            PageIndex = -1;
            Page = null;
            BackImg = IOs.GetImgWelcome();
        }

        /// <summary>
        /// 新建页面编辑控件
        /// </summary>
        public PageEditCtl()
        {
            // Nothing is shown until LoadPage or LoadWelcome sets a background.
            InitializeComponent();
        }

        /// <summary>
        /// 鼠标是否按压
        /// </summary>
        public bool IsPress { get { return PntSv.X != -1 || PntSv.Y != -1; } }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件对象</param>
        private void pbMap_MouseDown(object sender, MouseEventArgs e)
        {
            // The press point is stored for every button; MouseMove uses it as the anchor or last
            // position, and MouseUp as the start of the shape.
            PntSv = e.Location;//设置按压点
            //鼠标左按键
            if (e.Button == MouseButtons.Left)
            {
                //点击单击
                if (e.Clicks == 1)
                {
                    //判断是否按压在非当前对象范围内
                    if (Pool.CurGdi == null || !Pool.CurGdi.Bounds.Contains(e.Location))
                    {
                        // The hit test runs on the page at Pool.CurPageIdx, not on this control's
                        // Page field.
                        EditPage p = Pool.GetEditPage(Pool.CurPageIdx);//获取当前页面
                        GdiObj go = p.GetGdiObj(e.Location);//在按压点取对象
                        if (go != null)//判断是否能取到对象
                        {
                            Pool.CurObj = go;//设置当前对象
                            // Resetting the press point makes IsPress false for the rest of this
                            // press, so MouseMove only updates cursors and MouseUp adds nothing:
                            // the click that selects an object does not also drag it.
                            PntSv = new Point(-1, -1);//重置按压点
                        }
                        // 3 marks a selection click; the checks below replace it with 1, 2 or 0,
                        // except when the point is inside a resizable but not movable object and
                        // away from its corner handle, and MouseMove does nothing while it stays
                        // 3.
                        FlagPress = 3;//设置选中对象标志
                    }
                }
                //当前对象为图形对象且可以移动且按压点在图形对象范围内
                if (Pool.CurGdi != null && (Pool.CurGdi.CanMove || Pool.CurGdi.CanResize) &&
                    Pool.CurGdi.Bounds.Contains(e.Location))
                {
                    // The resize handle is the HandSize square at the bottom-right corner: with
                    // Bounds.Right 200, Bottom 150 and HandSize 8, a press at (195,145) resizes,
                    // while (180,145) moves if the object can move.
                    if (Pool.CurGdi.CanResize && Pool.CurGdi.Bounds.Right - e.X <= GdiObj.HandSize &&
                        Pool.CurGdi.Bounds.Bottom - e.Y <= GdiObj.HandSize) FlagPress = 1;//设置准备调节尺寸
                    else if (Pool.CurGdi.CanMove) FlagPress = 2;//设置准备移动位置
                }
                else
                {
                    // A press outside a movable or resizable selection starts a new drawing: the
                    // selection is dropped and, unless the tool is Move, CurGO is created for the
                    // active tool.
                    FlagPress = 0;//设置准备绘制图形
                    Pool.CurObj = null;//清空当前对象
                    if (Pool.CtlType != UserCtlType.Move)//当前设置为绘制图形方式时创建绘制对象，移动方式由MouseMove处理
                    {
                        switch (Pool.CtlType)//当前方式
                        {
                            case UserCtlType.DrawPen://铅笔
                                CurGO = new GdiPoint();//新建一个点图形对象
                                GdiPoint gp1 = CurGO as GdiPoint;//类型转换
                                gp1.Points.Add(e.Location);//设置图形点坐标
                                gp1.PointType = GdiPointTypes.Pen;//设置绘制类型
                                break;
                            case UserCtlType.DrawBrush://画刷
                            case UserCtlType.DrawRubber://橡皮
                                // Brush and rubber both build a point object of type Brush;
                                // nothing in this handler tells them apart.
                                CurGO = new GdiPoint();//新建一个点图形对象
                                GdiPoint gp2 = CurGO as GdiPoint;//类型转换
                                gp2.Points.Add(e.Location);//设置图形点坐标
                                gp2.PointType = GdiPointTypes.Brush;//设置绘制类型
                                break;
                            case UserCtlType.DrawLine://直线
                                CurGO = new GdiLine();//新建一个直线图形对象
                                GdiLine gl1 = CurGO as GdiLine;//类型转换
                                Point pnt = e.Location;//设置直线点坐标
                                // Start and End both begin at the press point, so a click without
                                // movement gives a zero-length line.
                                gl1.Start = gl1.End = pnt;
                                break;
                            case UserCtlType.DrawRect://方框
                                // Rectangle, ellipse, image and text start with no size; their
                                // location is set from the press point below and MouseMove
                                // stretches or moves them.
                                CurGO = new GdiRectangle();//新建一个方框图形对象
                                break;
                            case UserCtlType.DrawEllipse://椭圆
                                CurGO = new GdiEllipse();//新建一个椭圆图形对象
                                break;
                            case UserCtlType.AddImage://图片
                                CurGO = new GdiImage();//新建一个图片对象
                                break;
                            case UserCtlType.AddText://文字
                                CurGO = new GdiText();//新建一个文字对象
                                break;
                        }
                        // Each new object takes the current color, thickness, dash and font from
                        // Pool at the moment of the press.
                        if (CurGO != null)//初始化图形对象属性
                        {
                            CurGO.Bounds.Location = e.Location;
                            CurGO.Color = Pool.CurColor;
                            CurGO.Thick = Pool.CurThick;
                            CurGO.Dash = Pool.CurDash;
                            CurGO.Font = Pool.CurFont;
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)//鼠标右键取消当前选中对象或编辑方式
            {
                // Right click cancels in two steps: the first clears the selection, the next
                // switches the tool back to Move.
                if (Pool.CurObj != null) Pool.CurObj = null;//取消选中
                else if (Pool.CtlType != UserCtlType.Move) Pool.CtlType = UserCtlType.Move;//取消编辑方式
            }
            // Raises the control's own MouseDown so its owners see clicks on the picture box;
            // pbMap fills the control, so the coordinates match.
            OnMouseDown(e);
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件对象</param>
        private void pbMap_MouseMove(object sender, MouseEventArgs e)
        {
            // FlagMove is cleared on every move and set again only while hovering over or dragging
            // the selection; pbMap_Paint draws the tool preview only when it stays 0.
            FlagMove = 0;//清除动作标志
            //判断是否鼠标按压
            if (!IsPress)
            {
                //当前对象不为空且点在对象范围内
                if (Pool.CurGdi != null && Pool.CurGdi.Bounds.Contains(e.Location))
                {
                    //设置调节尺寸光标
                    if (Pool.CurGdi.CanResize && Pool.CurGdi.Bounds.Right - e.X <= GdiObj.HandSize &&
                        Pool.CurGdi.Bounds.Bottom - e.Y <= GdiObj.HandSize)
                    {
                        // Same corner test as in MouseDown, so the cursor shows what a press at
                        // this point would do.
                        pbMap.Cursor = Cursors.SizeNWSE;
                        FlagMove = 1;
                    }
                    //设置移动位置光标
                    else if (Pool.CurGdi.CanMove)
                    {
                        pbMap.Cursor = Cursors.SizeAll;
                        FlagMove = 2;
                    }
                }
                //设置绘制光标
                else UpdCursor();
                //特殊光标需刷新绘制
                switch (Pool.CtlType)
                {
                    case UserCtlType.DrawBrush:
                    case UserCtlType.DrawRubber:
                    // These tools draw a preview at the mouse position in pbMap_Paint, so each
                    // move has to repaint; other tools only change the cursor.
                    case UserCtlType.AddImage: pbMap.Invalidate(); break;
                }
            }
            else//鼠标已经按压
            {
                if (FlagPress == 1)//调节尺寸
                {
                    FlagMove = 1;
                    // Deltas are taken from the last position, which is moved to the current point
                    // below, so each event adds only the motion since the previous one: width 40,
                    // PntSv.X 100 and e.X 90 give 30, while e.X 60 would give 0 and is clamped to
                    // 5. Only width and height change; the top-left corner stays.
                    int tw = Pool.CurGdi.Bounds.Width + e.X - PntSv.X;//计算新宽度
                    if (tw < 5) tw = 5;//如果小于5则设为5
                    int th = Pool.CurGdi.Bounds.Height + e.Y - PntSv.Y;//计算新高度
                    if (th < 5) th = 5;//如果小于5则设为5
                    Pool.CurGdi.Bounds.Width = tw;//设置新宽
                    Pool.CurGdi.Bounds.Height = th;//设置新高
                    PntSv = e.Location;//设置新的按压点
                    pbMap.Invalidate();//刷新
                    Pool.Info = "图形[" + Pool.CurGdi.Id + "]尺寸调节至：" + Pool.CurGdi.Bounds.ToString();
                }
                else if (FlagPress == 2)//位置调节
                {
                    FlagMove = 2;
                    // Most objects move by shifting Bounds; point and line objects shift their own
                    // coordinates through OffSet and then call InitBounds instead.
                    switch (Pool.CurGdi.GdiType)
                    {
                        default:
                            Pool.CurGdi.Bounds.X += e.X - PntSv.X;//设置对象X坐标移动
                            Pool.CurGdi.Bounds.Y += e.Y - PntSv.Y;//设置对象Y坐标移动
                            break;
                        case GdiObjTypes.Points:
                            GdiPoint gp = Pool.CurGdi as GdiPoint;
                            gp.OffSet(e.X - PntSv.X, e.Y - PntSv.Y);
                            gp.InitBounds();
                            break;
                        case GdiObjTypes.Line:
                            GdiLine gl = Pool.CurGdi as GdiLine;
                            gl.OffSet(e.X - PntSv.X, e.Y - PntSv.Y);
                            gl.InitBounds();
                            break;
                    }
                    PntSv = e.Location;//设置新的按压点
                    pbMap.Invalidate();//刷新
                    Pool.Info = "图形[" + Pool.CurGdi.Id + "]尺寸调节至：" + Pool.CurGdi.Bounds.ToString();
                }
                else if (FlagPress == 3)//重新选定对象
                {
                }
                else if (FlagPress==0)
                {
                    //当前编辑方式不为移动且当前图形对象不为空时刷新当前对象
                    if (Pool.CtlType != UserCtlType.Move && CurGO != null)
                    {
                        // While drawing, PntSv is not updated, so it stays at the press point and
                        // is the fixed corner for rectangles, ellipses and text boxes.
                        switch (Pool.CtlType)
                        {
                            case UserCtlType.DrawPen://铅笔
                            case UserCtlType.DrawBrush://画刷
                            case UserCtlType.DrawRubber://橡皮
                                GdiPoint gp = CurGO as GdiPoint;
                                // Pen, brush and rubber append every mouse position, so the stroke
                                // gains one point per move event.
                                gp.Points.Add(e.Location);
                                break;
                            case UserCtlType.DrawLine://直线
                                GdiLine gl1 = CurGO as GdiLine;
                                gl1.End = e.Location;
                                break;
                            case UserCtlType.DrawRect://方框
                            case UserCtlType.DrawEllipse://椭圆
                                // Tools.GenRectangle builds the box from the fixed press point and
                                // the current point.
                                CurGO.Bounds = Tools.GenRectangle(PntSv, e.Location);
                                break;
                            case UserCtlType.AddImage://图片
                                // An image being placed follows the mouse with its top-left
                                // corner; its final size and position are set on release.
                                CurGO.Bounds.Location = e.Location;//图片位置调节
                                break;
                            case UserCtlType.AddText://文字
                                GdiText gt = CurGO as GdiText;
                                gt.Bounds = Tools.GenRectangle(PntSv, e.Location);
                                break;
                        }
                        pbMap.Invalidate();//刷新
                        Pool.Info = "绘制图形[" + CurGO.Id + "]至：" + CurGO.GetDesctript();
                    }
                }
            }
            //保存当前鼠标所在位置
            Pool.CurLocation = e.Location;
            // Pool.CurLocation, stored just above on every move, is what pbMap_Paint uses to place
            // the brush and image previews.
            OnMouseMove(e);
        }

        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件对象</param>
        private void pbMap_MouseUp(object sender, MouseEventArgs e)
        {
            //当前无选定图形且当前图形存在
            if ((Pool.CurGdi == null || !Pool.CurGdi.Bounds.Contains(e.Location)) && CurGO != null)
            {
                //当前按压且非移动方式则完成当前编辑
                if (IsPress && Pool.CtlType != UserCtlType.Move && CurGO != null)
                {
                    // A shape is finished only when the release point is outside the current
                    // selection, a shape is in progress, a press is still active and the tool is
                    // not Move; in every other case the reset below drops it. A finished shape is
                    // added to the page only if IsValid accepts it.
                    switch (Pool.CtlType)
                    {
                        case UserCtlType.DrawPen://铅笔
                        case UserCtlType.DrawBrush://画刷
                        case UserCtlType.DrawRubber://橡皮
                            GdiPoint gp = CurGO as GdiPoint;
                            // The release point becomes the last point of the stroke.
                            gp.Points.Add(e.Location);
                            break;
                        case UserCtlType.DrawLine://直线
                            GdiLine gl = CurGO as GdiLine;
                            gl.End = e.Location;
                            break;
                        case UserCtlType.DrawRect://方框
                        case UserCtlType.DrawEllipse://椭圆
                            // Uses the same press point as MouseMove, so the box still reaches the
                            // release point even if it differs from the last move event.
                            CurGO.Bounds = Tools.GenRectangle(PntSv, e.Location);
                            break;
                        case UserCtlType.AddImage://图片
                            GdiImage gi = CurGO as GdiImage;
                            OpenFileDialog ofg = new OpenFileDialog();//选择载入文件
                            ofg.Title = "选择图片...";
                            ofg.Filter = "支持常见的所有图形格式|*.png;*.bmp;*.jpg;*.jpeg;*.tiff;*.emf;*.wmf";
                            // If the dialog is cancelled, File and Image stay unset, and IsValid
                            // below decides whether the object is still added.
                            if (ofg.ShowDialog() == DialogResult.OK)
                            {
                                gi.File = ofg.FileName;
                                gi.Image = new Bitmap(ofg.FileName);
                                gi.Bounds.Size = gi.Image.Size;
                                // The image keeps its own pixel size and is centred on the release
                                // point: a 200x100 image released at (300,300) gets its top-left
                                // corner at (200,250).
                                gi.Bounds.Location = new Point(e.X - gi.Image.Width / 2, e.Y - gi.Image.Height / 2);
                            }
                            ofg.Dispose();
                            break;
                        case UserCtlType.AddText://文字
                            GdiText gt = CurGO as GdiText;
                            gt.Bounds = Tools.GenRectangle(PntSv, e.Location);
                            if (e.Location != PntSv)//判断是否用户绘制了编辑框，未绘制编辑框则不编辑文字，表示用户取消编辑文字。
                            {
                                // The text is set only when the dialog returns OK; the object
                                // still goes through IsValid either way.
                                TextDlg td = new TextDlg();
                                if (td.ShowDialog() == DialogResult.OK)
                                    gt.Text = td.UserText;
                                td.Dispose();
                            }
                            break;
                    }
                    //如果图形对象存在且有效则添加到当前页面
                    if (CurGO != null && CurGO.IsValid()) Pool.AddObj(CurGO);
                }
            }
            // This reset runs on every release, whether or not a shape was added, so an unfinished
            // or cancelled shape is dropped and IsPress becomes false.
            CurGO = null;//清空当前图形对象
            pbMap.Invalidate();//刷新
            PntSv = new Point(-1, -1);//清除按压点
            FlagPress = 0;//清除按压方式
            OnMouseUp(e);
            // Pool.Info is cleared after owners get MouseUp, so the status text written during the
            // drag is gone once the release is handled.
            Pool.Info = "";
        }

        /// <summary>
        /// 绘制图形对象
        /// </summary>
        /// <param name="g">绘制对象</param>
        /// <param name="obj">图形对象</param>
        public void DrawSltGdiObj(Graphics g, GdiObj obj)
        {
            // The object is drawn again on top of its normal drawing in pbMap_Paint, then tinted:
            // translucent lime with a red, blue-outlined handle square when it can resize,
            // translucent red when it can only move, and no tint when it cannot move.
            obj.DrawTo(g, 1);
            if (obj.CanMove)
            {
                if (obj.CanResize)
                {
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(50, Color.Lime))) g.FillRectangle(b, obj.Bounds);
                    using (SolidBrush b = new SolidBrush(Color.Red)) g.FillRectangle(b, new Rectangle(obj.Bounds.Right - GdiObj.HandSize, obj.Bounds.Bottom - GdiObj.HandSize, GdiObj.HandSize, GdiObj.HandSize));
                    using (Pen hp = new Pen(Color.Blue, 1)) g.DrawRectangle(hp, new Rectangle(obj.Bounds.Right - GdiObj.HandSize, obj.Bounds.Bottom - GdiObj.HandSize, GdiObj.HandSize, GdiObj.HandSize));
                }
                else
                {
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(50, Color.Red))) g.FillRectangle(b, obj.Bounds);
                }
            }
            // The dashed frame is centred on the object and at least 50 pixels each way: bounds
            // (10,10,20,30) give centre (20,25), size 50x50 and frame (-5,0,50,50).
            const int min = 50;
            Rectangle rect = new Rectangle(obj.Bounds.X + obj.Bounds.Width / 2, obj.Bounds.Y + obj.Bounds.Height / 2, obj.Bounds.Width, obj.Bounds.Height);
            if (rect.Width < min) rect.Width = min;
            if (rect.Height < min) rect.Height = min;
            rect.X -= rect.Width / 2;
            rect.Y -= rect.Height / 2;
            Pen p = new Pen(Color.Blue, 1);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            g.DrawRectangle(p, rect);
            p.Dispose();
        }

        /// <summary>
        /// 绘制事件
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件对象</param>
        private void pbMap_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            //绘制当前已有图形
            if (Page != null)
            {
                // Only objects whose PdfType is Gdi are drawn here; the background is the picture
                // box image, which the PictureBox paints before this handler runs.
                for (int i = 0; i < Page.Objs.Count; i++)
                {
                    if (Page.Objs[i].PdfType == PdfObjTypes.Gdi)
                        Page.Objs[i].DrawTo(e.Graphics, 1);
                }
            }
            //绘制正在创建的图形
            if (CurGO != null) CurGO.DrawTo(e.Graphics, 1);
            //绘制选中的图形
            if (Pool.CurObj != null && Pool.CurObj.PdfType == PdfObjTypes.Gdi)
                DrawSltGdiObj(e.Graphics, Pool.CurObj as GdiObj);
            //绘制当前光标
            if (FlagMove == 0)
            {
                // Previews are skipped whenever MouseMove set FlagMove to 1 or 2, that is while
                // hovering over or dragging the selection.
                switch (Pool.CtlType)
                {
                    case UserCtlType.AddImage:
                        Pen p = new Pen(Color.FromArgb(128, 0, 0, 0), 1);
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                        // The image placeholder is a fixed 100x100 box centred on the last mouse
                        // position.
                        Rectangle rect = new Rectangle(Pool.CurLocation.X - 50, Pool.CurLocation.Y - 50, 100, 100);
                        g.DrawRectangle(p, rect);
                        p.Dispose();
                        using (SolidBrush b = new SolidBrush(Color.Blue)) g.DrawString("设置位置", Font, b, rect, Pool.sfCenter);
                        return;
                    case UserCtlType.DrawBrush:
                    case UserCtlType.DrawRubber:
                        int alpt = 128;
                        Color bc = Color.FromArgb(alpt, Pool.CurColor.R, Pool.CurColor.G, Pool.CurColor.B);
                        // The brush and rubber preview is a square CurThick wide, centred on the
                        // mouse and filled with the current color at alpha 128: thickness 10 at
                        // (40,40) gives the square (35,35,10,10).
                        Rectangle tRc = new Rectangle(Pool.CurLocation.X - Pool.CurThick / 2, Pool.CurLocation.Y - Pool.CurThick / 2, Pool.CurThick, Pool.CurThick);
                        using (SolidBrush b = new SolidBrush(bc)) e.Graphics.FillRectangle(b, tRc);
                        Pen pb = new Pen(Color.Black, 1);
                        e.Graphics.DrawRectangle(pb, tRc);
                        pb.Dispose();
                        break;
                }
            }
        }
    }
}
