using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace PdfEditer
{
    partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmmEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiThick = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFont = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmmView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewTool = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewPage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewObj = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于PDF编辑器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RegMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.contactUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tslbInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbMain = new System.Windows.Forms.ToolStripProgressBar();
            this.tslbLocation = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslbPageSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslbPage = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnLeft = new System.Windows.Forms.Panel();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.pnEditer = new System.Windows.Forms.Panel();
            this.pnObjs = new System.Windows.Forms.Panel();
            this.pnPages = new System.Windows.Forms.Panel();
            this.scLeft = new System.Windows.Forms.SplitContainer();
            this.bgWork = new System.ComponentModel.BackgroundWorker();
            this.tsbtOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbtPage = new System.Windows.Forms.ToolStripButton();
            this.tsbtSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtRound = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtRound90 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtRound180 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRound270 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.R90AllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.R180AllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.R90AllCCWMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtFont1 = new System.Windows.Forms.ToolStripButton();
            this.tsbtThick1 = new System.Windows.Forms.ToolStripButton();
            this.tsbtColor1 = new System.Windows.Forms.ToolStripButton();
            this.tsbtMove = new System.Windows.Forms.ToolStripButton();
            this.tsbtAddText = new System.Windows.Forms.ToolStripButton();
            this.tsbtAddImage = new System.Windows.Forms.ToolStripButton();
            this.tsbtDrawRubber = new System.Windows.Forms.ToolStripButton();
            this.tssp2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtDel = new System.Windows.Forms.ToolStripButton();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbtEraserM = new System.Windows.Forms.ToolStripButton();
            this.tsbtEraserL = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.msMain.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.scLeft.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmmFile,
            this.tsmmEdit,
            this.tsmmView,
            this.关于ToolStripMenuItem});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Padding = new System.Windows.Forms.Padding(7, 3, 0, 3);
            this.msMain.Size = new System.Drawing.Size(1264, 24);
            this.msMain.TabIndex = 0;
            this.msMain.Text = "menuStrip1";
            // 
            // tsmmFile
            // 
            this.tsmmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenFile,
            this.tsmiSaveFile,
            this.toolStripSeparator1,
            this.tsmiExit});
            this.tsmmFile.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmmFile.Name = "tsmmFile";
            this.tsmmFile.Size = new System.Drawing.Size(45, 18);
            this.tsmmFile.Text = " 文件(&F)";
            // 
            // tsmiOpenFile
            // 
            this.tsmiOpenFile.Name = "tsmiOpenFile";
            this.tsmiOpenFile.Size = new System.Drawing.Size(181, 22);
            this.tsmiOpenFile.Text = "打开(&O)";
            this.tsmiOpenFile.Click += new System.EventHandler(this.tsbtOpen_Click);
            // 
            // tsmiSaveFile
            // 
            this.tsmiSaveFile.Name = "tsmiSaveFile";
            this.tsmiSaveFile.Size = new System.Drawing.Size(181, 22);
            this.tsmiSaveFile.Text = "保存(&S)";
            this.tsmiSaveFile.Click += new System.EventHandler(this.tsbtSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(181, 22);
            this.tsmiExit.Text = "退出(&X)";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmmEdit
            // 
            this.tsmmEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiColor,
            this.tsmiThick,
            this.tsmiFont,
            this.toolStripSeparator2,
            this.tsmiMove,
            this.tsmiImage,
            this.tsmiText});
            this.tsmmEdit.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmmEdit.Name = "tsmmEdit";
            this.tsmmEdit.Size = new System.Drawing.Size(45, 18);
            this.tsmmEdit.Text = "编辑(&E)";
            // 
            // tsmiColor
            // 
            this.tsmiColor.Name = "tsmiColor";
            this.tsmiColor.Size = new System.Drawing.Size(165, 22);
            this.tsmiColor.Text = "颜色(&C)";
            this.tsmiColor.Click += new System.EventHandler(this.tsbtColor_Click);
            // 
            // tsmiThick
            // 
            this.tsmiThick.Name = "tsmiThick";
            this.tsmiThick.Size = new System.Drawing.Size(165, 22);
            this.tsmiThick.Text = "宽度(&W)";
            this.tsmiThick.Click += new System.EventHandler(this.tsbtThick_Click);
            // 
            // tsmiFont
            // 
            this.tsmiFont.Name = "tsmiFont";
            this.tsmiFont.Size = new System.Drawing.Size(165, 22);
            this.tsmiFont.Text = "字体(&F)";
            this.tsmiFont.Click += new System.EventHandler(this.tsbtFont_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmiMove
            // 
            this.tsmiMove.Name = "tsmiMove";
            this.tsmiMove.Size = new System.Drawing.Size(165, 22);
            this.tsmiMove.Text = "拖动(&H)";
            this.tsmiMove.Click += new System.EventHandler(this.tsbtMove_Click);
            // 
            // tsmiImage
            // 
            this.tsmiImage.Name = "tsmiImage";
            this.tsmiImage.Size = new System.Drawing.Size(165, 22);
            this.tsmiImage.Text = "插入图片(&I)";
            this.tsmiImage.Click += new System.EventHandler(this.tsbtImage_Click);
            // 
            // tsmiText
            // 
            this.tsmiText.Name = "tsmiText";
            this.tsmiText.Size = new System.Drawing.Size(165, 22);
            this.tsmiText.Text = "插入文字(&T)";
            this.tsmiText.Click += new System.EventHandler(this.tsbtAddText_Click);
            // 
            // tsmmView
            // 
            this.tsmmView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiViewTool,
            this.tsmiViewPage,
            this.tsmiViewObj});
            this.tsmmView.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmmView.Name = "tsmmView";
            this.tsmmView.Size = new System.Drawing.Size(45, 18);
            this.tsmmView.Text = "视图(&V)";
            // 
            // tsmiViewTool
            // 
            this.tsmiViewTool.Checked = true;
            this.tsmiViewTool.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiViewTool.Name = "tsmiViewTool";
            this.tsmiViewTool.Size = new System.Drawing.Size(113, 22);
            this.tsmiViewTool.Text = "工具栏(&T)";
            this.tsmiViewTool.Click += new System.EventHandler(this.tsmiViewTool_Click);
            // 
            // tsmiViewPage
            // 
            this.tsmiViewPage.Checked = true;
            this.tsmiViewPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiViewPage.Name = "tsmiViewPage";
            this.tsmiViewPage.Size = new System.Drawing.Size(113, 22);
            this.tsmiViewPage.Text = "页面列表(&P)";
            this.tsmiViewPage.Click += new System.EventHandler(this.tsmiViewPage_Click);
            // 
            // tsmiViewObj
            // 
            this.tsmiViewObj.Checked = true;
            this.tsmiViewObj.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiViewObj.Name = "tsmiViewObj";
            this.tsmiViewObj.Size = new System.Drawing.Size(113, 22);
            this.tsmiViewObj.Text = "编辑对象(&O)";
            this.tsmiViewObj.Click += new System.EventHandler(this.tsmiViewObj_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关于PDF编辑器ToolStripMenuItem,
            this.RegMenu,
            this.menuWeb,
            this.contactUsToolStripMenuItem});
            this.关于ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(45, 18);
            this.关于ToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 关于PDF编辑器ToolStripMenuItem
            // 
            this.关于PDF编辑器ToolStripMenuItem.Name = "关于PDF编辑器ToolStripMenuItem";
            this.关于PDF编辑器ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.关于PDF编辑器ToolStripMenuItem.Text = "关于(&A)";
            this.关于PDF编辑器ToolStripMenuItem.Click += new System.EventHandler(this.关于PDF编辑器ToolStripMenuItem_Click);
            // 
            // RegMenu
            // 
            this.RegMenu.Name = "RegMenu";
            this.RegMenu.Size = new System.Drawing.Size(160, 22);
            this.RegMenu.Text = "注册号码: </head><body><div align='center'><iframe width='579' height='279' src='http://v.youku.com/v_show/id_XNDY5MTY2MTQ4.html' frameborder='0' allowfullscreen></iframe></div></body></html>";
            this.RegMenu.Click += new System.EventHandler(this.RegMenu_Click);
            // 
            // menuWeb
            // 
            this.menuWeb.Name = "menuWeb";
            this.menuWeb.Size = new System.Drawing.Size(160, 22);
            this.menuWeb.Text = "访问站点(&W)";
            this.menuWeb.Click += new System.EventHandler(this.menuWeb_Click);
            // 
            // contactUsToolStripMenuItem
            // 
            this.contactUsToolStripMenuItem.Name = "contactUsToolStripMenuItem";
            this.contactUsToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.contactUsToolStripMenuItem.Text = "联系我们(&C)";
            this.contactUsToolStripMenuItem.Click += new System.EventHandler(this.contactUsToolStripMenuItem_Click);
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslbInfo,
            this.tspbMain,
            this.tslbLocation,
            this.tslbPageSize,
            this.tslbPage});
            this.ssMain.Location = new System.Drawing.Point(0, 583);
            this.ssMain.Name = "ssMain";
            this.ssMain.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.ssMain.Size = new System.Drawing.Size(1264, 29);
            this.ssMain.TabIndex = 2;
            this.ssMain.Text = "statusStrip1";
            // 
            // tslbInfo
            // 
            this.tslbInfo.Name = "tslbInfo";
            this.tslbInfo.Size = new System.Drawing.Size(828, 24);
            this.tslbInfo.Spring = true;
            this.tslbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tspbMain
            // 
            this.tspbMain.Name = "tspbMain";
            this.tspbMain.Size = new System.Drawing.Size(117, 23);
            // 
            // tslbLocation
            // 
            this.tslbLocation.AutoSize = false;
            this.tslbLocation.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tslbLocation.Name = "tslbLocation";
            this.tslbLocation.Size = new System.Drawing.Size(100, 24);
            // 
            // tslbPageSize
            // 
            this.tslbPageSize.AutoSize = false;
            this.tslbPageSize.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tslbPageSize.Name = "tslbPageSize";
            this.tslbPageSize.Size = new System.Drawing.Size(100, 24);
            // 
            // tslbPage
            // 
            this.tslbPage.AutoSize = false;
            this.tslbPage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tslbPage.Name = "tslbPage";
            this.tslbPage.Size = new System.Drawing.Size(100, 24);
            // 
            // pnLeft
            // 
            this.pnLeft.BackColor = System.Drawing.Color.DimGray;
            this.pnLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLeft.Location = new System.Drawing.Point(0, 76);
            this.pnLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnLeft.Name = "pnLeft";
            this.pnLeft.Size = new System.Drawing.Size(1264, 507);
            this.pnLeft.TabIndex = 3;
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.Color.DimGray;
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scMain.Location = new System.Drawing.Point(0, 76);
            this.scMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.pnEditer);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.scLeft);
            this.scMain.Size = new System.Drawing.Size(1264, 507);
            this.scMain.SplitterDistance = 984;
            this.scMain.SplitterWidth = 5;
            this.scMain.TabIndex = 4;
            // 
            // pnEditer
            // 
            this.pnEditer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnEditer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEditer.Location = new System.Drawing.Point(0, 0);
            this.pnEditer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnEditer.Name = "pnEditer";
            this.pnEditer.Size = new System.Drawing.Size(984, 507);
            this.pnEditer.TabIndex = 1;
            // 
            // pnObjs
            // 
            this.pnObjs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnObjs.Location = new System.Drawing.Point(0, 344);
            this.pnObjs.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnObjs.Name = "pnObjs";
            this.pnObjs.Size = new System.Drawing.Size(275, 163);
            this.pnObjs.TabIndex = 4;
            // 
            // pnPages
            // 
            this.pnPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPages.Location = new System.Drawing.Point(0, 0);
            this.pnPages.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnPages.Name = "pnPages";
            this.pnPages.Size = new System.Drawing.Size(275, 344);
            this.pnPages.TabIndex = 0;
            // 
            // scLeft
            // 
            this.scLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scLeft.Panel1.Controls.Add(this.pnPages);
            this.scLeft.Panel2.Controls.Add(this.pnObjs);
            this.scLeft.Location = new System.Drawing.Point(1065, 81);
            this.scLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scLeft.Name = "scLeft";
            this.scLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scLeft.Size = new System.Drawing.Size(200, 421);
            this.scLeft.SplitterDistance = 344;
            this.scLeft.SplitterWidth = 5;
            this.scLeft.TabIndex = 0;
            // 
            // bgWork
            // 
            this.bgWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWork_DoWorkOnUI);
            this.bgWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWork_RunWorkerCompleted);
            // 
            // tsbtOpen
            // 
            this.tsbtOpen.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtOpen.Image")));
            this.tsbtOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtOpen.Name = "tsbtOpen";
            this.tsbtOpen.Size = new System.Drawing.Size(58, 49);
            this.tsbtOpen.Text = "打开";
            this.tsbtOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtOpen.ToolTipText = "打开";
            this.tsbtOpen.Click += new System.EventHandler(this.tsbtOpen_Click);
            // 
            // tsbtPage
            // 
            this.tsbtPage.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtPage.Image = ((System.Drawing.Image)(resources.GetObject("tsbtPage.Image")));
            this.tsbtPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtPage.Name = "tsbtPage";
            this.tsbtPage.Size = new System.Drawing.Size(63, 49);
            this.tsbtPage.Text = "文档目录";
            this.tsbtPage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtPage.ToolTipText = "文档目录";
            this.tsbtPage.Click += new System.EventHandler(this.tsbtPage_Click);
            // 
            // tsbtSave
            // 
            this.tsbtSave.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbtSave.Image")));
            this.tsbtSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtSave.Name = "tsbtSave";
            this.tsbtSave.Size = new System.Drawing.Size(50, 49);
            this.tsbtSave.Text = "保存";
            this.tsbtSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtSave.Click += new System.EventHandler(this.tsbtSave_Click);
            // 
            // tsbtRound
            // 
            this.tsbtRound.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtRound.Image = ((System.Drawing.Image)(resources.GetObject("tsbtRound.Image")));
            this.tsbtRound.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtRound.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtRound90,
            this.tsbtRound180,
            this.tsmiRound270,
            this.toolStripMenuItem1,
            this.R90AllMenu,
            this.R180AllMenu,
            this.R90AllCCWMenu});
            this.tsbtRound.Name = "tsbtRound";
            this.tsbtRound.Size = new System.Drawing.Size(72, 49);
            this.tsbtRound.Text = "旋转";
            this.tsbtRound.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsbtRound90
            // 
            this.tsbtRound90.Name = "tsbtRound90";
            this.tsbtRound90.Size = new System.Drawing.Size(213, 22);
            this.tsbtRound90.Text = "顺时针旋转90°(&R)";
            this.tsbtRound90.Click += new System.EventHandler(this.tsmiAround90_Click);
            // 
            // tsbtRound180
            // 
            this.tsbtRound180.Name = "tsbtRound180";
            this.tsbtRound180.Size = new System.Drawing.Size(213, 22);
            this.tsbtRound180.Text = "顺时针旋转180°(&A)";
            this.tsbtRound180.Click += new System.EventHandler(this.tsmiAround180_Click);
            // 
            // tsmiRound270
            // 
            this.tsmiRound270.Name = "tsmiRound270";
            this.tsmiRound270.Size = new System.Drawing.Size(213, 22);
            this.tsmiRound270.Text = "逆时针旋转90°(&S)";
            this.tsmiRound270.Click += new System.EventHandler(this.tsmiAround270_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(210, 6);
            // 
            // R90AllMenu
            // 
            this.R90AllMenu.Name = "R90AllMenu";
            this.R90AllMenu.Size = new System.Drawing.Size(213, 22);
            this.R90AllMenu.Text = "整体顺时针旋转90°";
            this.R90AllMenu.Click += new System.EventHandler(this.R90AllMenu_Click);
            // 
            // R180AllMenu
            // 
            this.R180AllMenu.Name = "R180AllMenu";
            this.R180AllMenu.Size = new System.Drawing.Size(213, 22);
            this.R180AllMenu.Text = "整体顺时针旋转180°";
            this.R180AllMenu.Click += new System.EventHandler(this.R180AllMenu_Click);
            // 
            // R90AllCCWMenu
            // 
            this.R90AllCCWMenu.Name = "R90AllCCWMenu";
            this.R90AllCCWMenu.Size = new System.Drawing.Size(213, 22);
            this.R90AllCCWMenu.Text = "整体顺时针旋转90°";
            this.R90AllCCWMenu.Click += new System.EventHandler(this.R90AllCCWMenu_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 52);
            // 
            // tsbtFont1
            // 
            this.tsbtFont1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtFont1.AutoSize = false;
            this.tsbtFont1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtFont1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtFont1.ForeColor = System.Drawing.Color.Blue;
            this.tsbtFont1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtFont1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtFont1.Name = "tsbtFont1";
            this.tsbtFont1.Size = new System.Drawing.Size(72, 36);
            this.tsbtFont1.Text = "号";
            this.tsbtFont1.ToolTipText = "设置文字字体";
            this.tsbtFont1.Click += new System.EventHandler(this.tsbtFont1_Click);
            // 
            // tsbtThick1
            // 
            this.tsbtThick1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtThick1.AutoSize = false;
            this.tsbtThick1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtThick1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtThick1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtThick1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtThick1.Name = "tsbtThick1";
            this.tsbtThick1.Size = new System.Drawing.Size(72, 36);
            this.tsbtThick1.Text = "粗细列表";
            this.tsbtThick1.ToolTipText = "线条宽度";
            this.tsbtThick1.Click += new System.EventHandler(this.tsbtThick1_Click);
            // 
            // tsbtColor1
            // 
            this.tsbtColor1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtColor1.AutoSize = false;
            this.tsbtColor1.BackColor = System.Drawing.SystemColors.Control;
            this.tsbtColor1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtColor1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtColor1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtColor1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtColor1.Name = "tsbtColor1";
            this.tsbtColor1.Size = new System.Drawing.Size(72, 36);
            this.tsbtColor1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbtColor1.ToolTipText = "线条颜色";
            this.tsbtColor1.Click += new System.EventHandler(this.tsbtColor1_Click);
            // 
            // tsbtMove
            // 
            this.tsbtMove.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtMove.Image = ((System.Drawing.Image)(resources.GetObject("tsbtMove.Image")));
            this.tsbtMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtMove.Name = "tsbtMove";
            this.tsbtMove.Size = new System.Drawing.Size(63, 49);
            this.tsbtMove.Text = "拖动";
            this.tsbtMove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtMove.ToolTipText = "拖动";
            this.tsbtMove.Click += new System.EventHandler(this.tsbtMove_Click);
            // 
            // tsbtAddText
            // 
            this.tsbtAddText.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtAddText.Image = ((System.Drawing.Image)(resources.GetObject("tsbtAddText.Image")));
            this.tsbtAddText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtAddText.Name = "tsbtAddText";
            this.tsbtAddText.Size = new System.Drawing.Size(63, 49);
            this.tsbtAddText.Text = "插入文字";
            this.tsbtAddText.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtAddText.Click += new System.EventHandler(this.tsbtAddText_Click);
            // 
            // tsbtAddImage
            // 
            this.tsbtAddImage.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtAddImage.Image = ((System.Drawing.Image)(resources.GetObject("tsbtAddImage.Image")));
            this.tsbtAddImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtAddImage.Name = "tsbtAddImage";
            this.tsbtAddImage.Size = new System.Drawing.Size(63, 49);
            this.tsbtAddImage.Text = "插入图片";
            this.tsbtAddImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtAddImage.Click += new System.EventHandler(this.tsbtImage_Click);
            // 
            // tsbtDrawRubber
            // 
            this.tsbtDrawRubber.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtDrawRubber.Image = ((System.Drawing.Image)(resources.GetObject("tsbtDrawRubber.Image")));
            this.tsbtDrawRubber.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtDrawRubber.Name = "tsbtDrawRubber";
            this.tsbtDrawRubber.Size = new System.Drawing.Size(63, 49);
            this.tsbtDrawRubber.Text = "自定义";
            this.tsbtDrawRubber.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtDrawRubber.ToolTipText = "自定义";
            this.tsbtDrawRubber.Click += new System.EventHandler(this.tsbtDrawRubber_Click);
            // 
            // tssp2
            // 
            this.tssp2.Name = "tssp2";
            this.tssp2.Size = new System.Drawing.Size(6, 52);
            // 
            // tsbtDel
            // 
            this.tsbtDel.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtDel.Image = ((System.Drawing.Image)(resources.GetObject("tsbtDel.Image")));
            this.tsbtDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtDel.Name = "tsbtDel";
            this.tsbtDel.Size = new System.Drawing.Size(67, 49);
            this.tsbtDel.Text = "清除元素";
            this.tsbtDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtDel.ToolTipText = "清除元素(&D)";
            this.tsbtDel.Click += new System.EventHandler(this.tsbtDel_Click);
            // 
            // tsMain
            // 
            this.tsMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsMain.BackgroundImage")));
            this.tsMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsMain.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtOpen,
            this.tsbtSave,
            this.tsbtPage,
            this.tsbtRound,
            this.toolStripSeparator,
            this.tsbtFont1,
            this.tsbtThick1,
            this.tsbtColor1,
            this.tsbtDrawRubber,
            this.tsbtEraserM,
            this.tsbtEraserL,
            this.toolStripSeparator4,
            this.tsbtMove,
            this.tsbtAddText,
            this.tsbtAddImage,
            this.tssp2,
            this.tsbtDel});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMain.Location = new System.Drawing.Point(0, 24);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(1264, 52);
            this.tsMain.TabIndex = 1;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbtEraserM
            // 
            this.tsbtEraserM.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtEraserM.Image = ((System.Drawing.Image)(resources.GetObject("tsbtEraserM.Image")));
            this.tsbtEraserM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtEraserM.Name = "tsbtEraserM";
            this.tsbtEraserM.Size = new System.Drawing.Size(63, 49);
            this.tsbtEraserM.Text = "橡皮-中";
            this.tsbtEraserM.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtEraserM.ToolTipText = "橡皮-中";
            this.tsbtEraserM.Click += new System.EventHandler(this.tsbtEraserM_Click);
            // 
            // tsbtEraserL
            // 
            this.tsbtEraserL.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtEraserL.Image = ((System.Drawing.Image)(resources.GetObject("tsbtEraserL.Image")));
            this.tsbtEraserL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtEraserL.Name = "tsbtEraserL";
            this.tsbtEraserL.Size = new System.Drawing.Size(63, 49);
            this.tsbtEraserL.Text = "橡皮-大";
            this.tsbtEraserL.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtEraserL.ToolTipText = "橡皮-大";
            this.tsbtEraserL.Click += new System.EventHandler(this.tsbtEraserL_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 52);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 612);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.pnLeft);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.msMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMain;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PDF编辑器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.ResumeLayout(false);
            this.scLeft.ResumeLayout(false);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip msMain;
        private ToolStripMenuItem tsmmFile;
        private ToolStripMenuItem tsmiOpenFile;
        private ToolStripMenuItem tsmiSaveFile;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiExit;
        private ToolStripMenuItem tsmmEdit;
        private ToolStripMenuItem tsmiColor;
        private ToolStripMenuItem tsmiThick;
        private ToolStripMenuItem tsmiFont;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiMove;
        private ToolStripMenuItem tsmiImage;
        private ToolStripMenuItem tsmiText;
        private ToolStripMenuItem tsmmView;
        private ToolStripMenuItem tsmiViewTool;
        private ToolStripMenuItem tsmiViewPage;
        private ToolStripMenuItem tsmiViewObj;
        private ToolStripMenuItem 关于ToolStripMenuItem;
        private ToolStripMenuItem 关于PDF编辑器ToolStripMenuItem;
        private ToolStripMenuItem RegMenu;
        private ToolStripMenuItem menuWeb;
        private ToolStripMenuItem contactUsToolStripMenuItem;
        private ToolStripButton tsbtOpen;
        private ToolStripButton tsbtSave;
        private ToolStripDropDownButton tsbtRound;
        private ToolStripMenuItem tsbtRound90;
        private ToolStripMenuItem tsbtRound180;
        private ToolStripMenuItem tsmiRound270;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem R90AllMenu;
        private ToolStripMenuItem R180AllMenu;
        private ToolStripMenuItem R90AllCCWMenu;
        private ToolStripSeparator toolStripSeparator;
        public ToolStripButton tsbtFont1;
        public ToolStripButton tsbtThick1;
        public ToolStripButton tsbtColor1;
        private ToolStripButton tsbtMove;
        private ToolStripButton tsbtAddText;
        private ToolStripButton tsbtAddImage;
        private ToolStripButton tsbtDrawRubber;
        private ToolStripSeparator tssp2;
        private ToolStripButton tsbtDel;
        private ToolStrip tsMain;
        private ToolStripButton tsbtPage;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbtEraserM;
        private ToolStripButton tsbtEraserL;
    }
}
