/*
 * Drives the main window of a PDF editor by wiring menu and toolbar actions to shared state in
 * Pool. Opening, saving and rotating all go through one BackgroundWorker, whose job is chosen by
 * bgWorkFlag: 1 makes the argument path the current file, and 2 saves to the argument path.
 * Handlers start the worker only when it is idle. DoWork disables the split view and toolbar, and
 * RunWorkerCompleted enables them again; it may also rotate pages and start another save. On Load,
 * Init runs before a flag-0 pass of the worker: it builds the editor, page-list and object-list
 * controls into their panels and reads the Htlib file to set IOs.zhuce, which later picks the save
 * path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;

namespace PdfEditer
{
    public partial class MainForm
    {
        /// <summary>
        /// Only builds the designer controls; Init does the rest on Load.
        /// </summary>
        public MainForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clears every mode check mark first, then checks the toolbar button and menu item
        /// matching Pool.CtlType. DrawRubber has only a toolbar button, and any other mode, such as
        /// DrawLine, leaves everything unchecked. The eraser buttons are not touched here.
        /// </summary>
        public void UpdCtlType()
        {
            this.tsbtAddText.Checked = false;
            this.tsbtAddImage.Checked = false;
            this.tsbtDrawRubber.Checked = false;
            this.tsbtMove.Checked = false;

            this.tsmiText.Checked = false;
            this.tsmiImage.Checked = false;
            this.tsmiMove.Checked = false;

            switch (Pool.CtlType)
            {
                case UserCtlType.Move:
                    this.tsbtMove.Checked = true;
                    this.tsmiMove.Checked = true;
                    break;
                case UserCtlType.DrawRubber:
                    this.tsbtDrawRubber.Checked = true;
                    break;
                case UserCtlType.AddImage:
                    this.tsbtAddImage.Checked = true;
                    this.tsmiImage.Checked = true;
                    break;
                case UserCtlType.AddText:
                    this.tsbtAddText.Checked = true;
                    this.tsmiText.Checked = true;
                    break;
            }
        }

        public void UpdCtlElmt()
        {
            this.tsbtDel.Enabled = Pool.CurGdi != null;
            this.tsbtDel.Enabled = true;
        }

        /// <summary>
        /// With no open file (Pool.CurFile null), the editing buttons are hidden and the Edit menu
        /// and both save commands are disabled; tsbtPage stays visible either way.
        /// </summary>
        public void UpdCtl()
        {
            this.tsbtDel.Visible = this.tsbtRound.Visible = this.tsbtThick1.Visible = this.tsbtFont1.Visible = this.toolStripSeparator4.Visible = this.tssp2.Visible = this.tsbtColor1.Visible = this.tsbtEraserL.Visible = this.tsbtEraserM.Visible = this.tsbtMove.Visible = this.tsbtDrawRubber.Visible = this.tsbtAddImage.Visible = this.tsbtAddText.Visible = !(Pool.CurFile == null);
            this.tsbtPage.Visible = true;
            this.tsmmEdit.Enabled = !(Pool.CurFile == null);
            this.tsbtSave.Enabled = !(Pool.CurFile == null);
            this.tsmiSaveFile.Enabled = !(Pool.CurFile == null);
        }

        /// <summary>
        /// Publishes this form and the three child controls through Pool and docks them into
        /// pnEditer, pnPages and pnObjs; only then does it call Pool.Init and load the welcome
        /// view.
        /// </summary>
        public void Init()
        {
            Pool.MainFrm = this;

            Pool.EditerCtl = new EditCtl();
            Pool.EditerCtl.Dock = DockStyle.Fill;
            this.pnEditer.Controls.Add(Pool.EditerCtl);

            Pool.PageLsCtl = new PageListCtl();
            Pool.PageLsCtl.Dock = DockStyle.Fill;
            this.pnPages.Controls.Clear();
            this.pnPages.Controls.Add(Pool.PageLsCtl);

            Pool.ObjLsCtl = new ObjListCtl();
            Pool.ObjLsCtl.Dock = DockStyle.Fill;
            this.pnObjs.Controls.Clear();
            this.pnObjs.Controls.Add(Pool.ObjLsCtl);

            Pool.Init();
            Pool.EditerCtl.LoadWelcome();
            Pool.Info = "";

            // Htlib is looked for in the application-data folder, and whether it exists decides
            // between the check below and recreating the file.
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/Htlib"))
            {
                StreamReader sr = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/Htlib");
                string line = "";
                // Only the first line is ever checked, because both branches set line to null and
                // so end the loop. A match sets IOs.zhuce and hides RegMenu. Anything else,
                // including an empty file whose first ReadLine returns null, appends the
                // unregistered marker to the title and clears IOs.zhuce.
                while (line != null)
                {
                    line = sr.ReadLine();
                    if (line == @"QU0pN5XYORurw4Jss9CLkA==")
                    {
                        IOs.zhuce = true;
                        this.RegMenu.Visible = false;
                        line = null;
                    }
                    else
                    {
                        this.Text = this.Text + " 未注册";
                        IOs.zhuce = false;
                        line = null;
                    }
                }
                sr.Close();
            }
            else
            {
                // When Htlib is absent, the user is told, the file is written with fixed content,
                // and the form is disposed right after.
                MessageBox.Show(@"许可文件丢失，程序会重新生成许可文件。
请重新输入注册码或者重新选择文件保存位置。", @"提示⚠ ", MessageBoxButtons.OK);
                FileStream fs = new FileStream(Environment.GetFolderPath(
                        Environment.SpecialFolder.ApplicationData) + "/Htlib", FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                string haha = @"雭＄ד8¿üßà0àðäôôì ÿøøüøøøä0à0à0à£ÿ±ôøüÿþø0ð0ð0ä0ä0ð";
                sw.Write(haha);
                sw.Flush();
                sw.Close();
                fs.Close();
                this.Dispose();
            }
        }

        /// <summary>
        /// Runs on the UI thread (see bgWork_DoWorkOnUI), so it may touch controls directly but
        /// blocks the UI until it returns. The split view and toolbar stay disabled until
        /// RunWorkerCompleted. Flag 0, used by the Load pass, does nothing beyond that.
        /// </summary>
        private void bgWork_DoWork(object sender, DoWorkEventArgs e)
        {
            this.scMain.Enabled = false;
            this.tsMain.Enabled = false;

            switch (this.bgWorkFlag)
            {
                case 1:
                    // Opening: resets and shows the progress bar and makes the argument the
                    // current file; tsbtOpen_Click has already test-opened that path.
                    this.tspbMain.Value = 0;
                    this.tspbMain.Visible = true;
                    Pool.CurFile = e.Argument.ToString();
                    Pool.Info = "";
                    break;
                case 2:
                    {
                        // Saving to e.Argument. The current file and page index are captured
                        // first, because CurFile is changed below and the page index is put back
                        // afterwards.
                        string str = e.Argument.ToString();
                        string curFile = Pool.CurFile;
                        int curPageIdx = Pool.CurPageIdx;
                        // Saving over the open file: the PDF is first written to IOs.RootPath plus
                        // Pool.IMG_REG, CurFile is cleared, and then the original is deleted and
                        // the new file moved into its place. Example: after two rotations in a row
                        // whose first reopen succeeded, the second save targets the temp path the
                        // first one made current, so it takes this branch.
                        if (curFile.Equals(str))
                        {
                            string text = IOs.RootPath + "\\" + Pool.IMG_REG;
                            Pool.SavePDF(text);
                            Pool.CurFile = null;
                            File.Delete(curFile);
                            File.Move(text, str);
                        }
                        else
                        {
                            Pool.SavePDF(str);
                        }
                        // The saved file is test-opened. A positive handle makes it the current
                        // file again at the old page index. Otherwise it is copied to Copy™ in the
                        // temp folder, that copy becomes current, and the info line reports the
                        // save as done.
                        int num = PDFtoXPD.OpenPDF(str, null);
                        if (num > 0)
                        {
                            PDFtoXPD.ClosePDF(num);
                            Pool.CurFile = str;
                            Pool.CurPageIdx = curPageIdx;
                        }
                        else
                        {
                            Pool.Info = " 保存完成！";
                            File.Copy(str, Path.GetTempPath() + "Copy™", true);
                            Pool.CurFile = Path.GetTempPath() + "Copy™";
                            Pool.CurPageIdx = curPageIdx;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Re-enables what DoWork disabled and hides the progress bar. If page 0 of the open file
        /// reports 90 or 270, every page is scanned; each page at 90 or 270 gets RotateSave(i,
        /// 180), and then a save to the temp path starts. When page 0 is at 0 or 180, no page is
        /// scanned.
        /// </summary>
        private void bgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.scMain.Enabled = true;
            this.tsMain.Enabled = true;
            this.tspbMain.Visible = false;

            bool flag = false;

            if (Pool.CurFile != null)
            {
                if (iTexts.CheckRotate(Pool.CurFile, 0) == 90 || iTexts.CheckRotate(Pool.CurFile, 0) == 270)
                {
                    frmRotating frmRotating = new frmRotating();

                    frmRotating.Show();

                    // Page indices are 0-based, so a 3-page file shows 0, 1 and 2 in the progress
                    // form.
                    for (int i = 0; i < PdfRenderer.GetPageCount(); i++)
                    {
                        frmRotating.FixInfo(i.ToString());

                        if (iTexts.CheckRotate(Pool.CurFile, i) == 90)
                        {
                            Pool.MainFrm.RotateSave(i, 180);
                            flag = true;
                        }

                        else if (iTexts.CheckRotate(Pool.CurFile, i) == 270)
                        {
                            Pool.MainFrm.RotateSave(i, 180);
                            flag = true;
                        }
                    }
                    // The save started here ends by re-entering this handler, which repeats the
                    // rotation check on the newly saved file.
                    if (flag)
                    {
                        if (bgWork.IsBusy)
                        {
                            return;
                        }
                        this.bgWorkFlag = 2;
                        this.bgWork.RunWorkerAsync(Path.GetTempPath() + "\\" + Pool.IMG_REG);
                    }

                    frmRotating.Dispose();
                }
            }
        }

        /// <summary>
        /// Init must come first. The flag-0 worker run then disables and re-enables the view once,
        /// and its completion runs the rotation check if Pool.CurFile is already set.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Init();
            this.bgWorkFlag = 0;
            this.bgWork.RunWorkerAsync();
        }

        /// <summary>
        /// The question is shown on each close. Yes closes the renderer and deletes IOs.TempPath
        /// recursively along with the Copy™ temp file; No cancels the close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show(" 当前文件尚未保存。您确认要退出吗?", "退出", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                PdfRenderer.CloseFile();
                if (Directory.Exists(IOs.TempPath))
                {
                    Directory.Delete(IOs.TempPath, true);
                }
                if (File.Exists(Path.GetTempPath() + "Copy™"))
                {
                    File.Delete(Path.GetTempPath() + "Copy™");
                }
                base.Dispose();
                return;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// The dialog starts at Pool.CurColor and writes back only on OK, so Cancel keeps the
        /// current color; the thickness and font handlers follow the same pattern.
        /// </summary>
        private void tsbtColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = Pool.CurColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                Pool.CurColor = colorDialog.Color;
            }
            colorDialog.Dispose();
        }

        /// <summary>
        /// ThickDialog is seeded with both thickness and dash, and on OK both are copied back
        /// together.
        /// </summary>
        private void tsbtThick_Click(object sender, EventArgs e)
        {
            ThickDialog thickDialog = new ThickDialog();
            thickDialog.Thick = Pool.CurThick;
            thickDialog.Dash = Pool.CurDash;
            if (thickDialog.ShowDialog() == DialogResult.OK)
            {
                Pool.CurDash = thickDialog.Dash;
                Pool.CurThick = thickDialog.Thick;
            }
            thickDialog.Dispose();
        }

        private void tsbtFont_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = Pool.CurFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                Pool.CurFont = fontDialog.Font;
            }
            fontDialog.Dispose();
        }

        private void ClearCtlState()
        {
            this.tsbtMove.Checked = false;
        }

        /// <summary>
        /// Switches to Move mode and clears the eraser and custom-draw check marks, which these
        /// handlers set by hand; the Move button's own mark is not set here.
        /// </summary>
        private void tsbtMove_Click(object sender, EventArgs e)
        {
            Pool.CtlType = UserCtlType.Move;
            this.tsbtEraserM.Checked = false;
            this.tsbtEraserL.Checked = false;
            this.tsbtDrawRubber.Checked = false;
        }

        /// <summary>
        /// These only set a drawing mode and change no check marks.
        /// </summary>
        private void tsbtDrawPoint_Click(object sender, EventArgs e)
        {
            Pool.CtlType = UserCtlType.DrawPen;
        }

        private void tsbtDrawBrush_Click(object sender, EventArgs e)
        {
            Pool.CtlType = UserCtlType.DrawBrush;
        }

        /// <summary>
        /// Custom drawing uses the same DrawRubber mode as the erasers but leaves Pool.CurThick and
        /// Pool.CurColor untouched. After an eraser button it therefore draws white at 60 or 100
        /// until the color or width is changed.
        /// </summary>
        private void tsbtDrawRubber_Click(object sender, EventArgs e)
        {
            Pool.CtlType = UserCtlType.Move;
            Pool.CtlType = UserCtlType.DrawRubber;

            this.tsbtEraserM.Checked = false;
            this.tsbtEraserL.Checked = false;
            this.tsbtDrawRubber.Checked = true;
        }

        private void tsbtDrawLine_Click(object sender, EventArgs e)
        {
            Pool.CtlType = UserCtlType.DrawLine;
        }

        private void tsbtDrawRect_Click(object sender, EventArgs e)
        {
            Pool.CtlType = UserCtlType.DrawRect;
        }

        private void tsbtDrawCirle_Click(object sender, EventArgs e)
        {
            Pool.CtlType = UserCtlType.DrawEllipse;
        }
        /// <summary>
        /// Image and text insertion modes clear the same three check marks as Move.
        /// </summary>
        private void tsbtImage_Click(object sender, EventArgs e)
        {
            Pool.CtlType = UserCtlType.AddImage;

            this.tsbtEraserM.Checked = false;
            this.tsbtEraserL.Checked = false;
            this.tsbtDrawRubber.Checked = false;
        }
        private void tsbtAddText_Click(object sender, EventArgs e)
        {
            Pool.CtlType = UserCtlType.AddText;

            this.tsbtEraserM.Checked = false;
            this.tsbtEraserL.Checked = false;
            this.tsbtDrawRubber.Checked = false;
        }

        /// <summary>
        /// Pool.ObjLsCtl.MoveLast runs before the check, so the object deleted is whatever
        /// Pool.CurObj is after that call; when it is null, nothing is deleted.
        /// </summary>
        private void tsbtDel_Click(object sender, EventArgs e)
        {
            Pool.ObjLsCtl.MoveLast();

            if (Pool.CurObj != null)
            {
                Pool.DelObj(Pool.CurObj);
            }
        }

        /// <summary>
        /// Toggles sharing across pages: the state is read from Pool.CurObj, but Pool.CurGdi is
        /// what gets added to or removed from the other pages.
        /// </summary>
        private void tsbtAddToOther_Click(object sender, EventArgs e)
        {
            if (Pool.CurObj != null)
            {
                if (Pool.CurObj.ShowAtOtherPage)
                {
                    Pool.DelFromOtherPage(Pool.CurGdi);
                }
                else Pool.AddToOtherPage(Pool.CurGdi);
            }
        }

        /// <summary>
        /// Does nothing while the worker is busy. The chosen file is test-opened and closed at
        /// once, and only a positive handle starts the flag-1 run. Otherwise the file is copied
        /// over NoRegister.pdf in the temp folder and that copy is tried once; if it also fails, a
        /// message is shown and the current file stays as it was.
        /// </summary>
        private void tsbtOpen_Click(object sender, EventArgs e)
        {
            if (!this.bgWork.IsBusy)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = @"PDF|*.pdf";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    int num = PDFtoXPD.OpenPDF(openFileDialog.FileName, null);
                    if (num > 0)
                    {
                        PDFtoXPD.ClosePDF(num);
                        this.bgWorkFlag = 1;
                        this.bgWork.RunWorkerAsync(openFileDialog.FileName);
                    }
                    else
                    {
                        Pool.Info = "";
                        File.Copy(openFileDialog.FileName, Path.GetTempPath() + @"/NoRegister.pdf", true);
                        num = PDFtoXPD.OpenPDF(Path.GetTempPath() + @"/NoRegister.pdf", null);
                        if (num > 0)
                        {
                            PDFtoXPD.ClosePDF(num);
                            this.bgWorkFlag = 1;
                            this.bgWork.RunWorkerAsync(Path.GetTempPath() + @"/NoRegister.pdf");
                        }
                        else MessageBox.Show(@"文件读取失败，可能处于保存状态，请稍后再试！", "提示", MessageBoxButtons.OK);
                    }
                }
                openFileDialog.Dispose();
            }
        }

        /// <summary>
        /// Branches on IOs.zhuce as set by Init. Unregistered: after the dialog comes an optional
        /// FrmReg prompt; then an image read from a fixed file under IOs.AppPath is placed at (100,
        /// 100) at its own size and added to the other pages and to the current objects before the
        /// flag-2 save. Registered: the save starts straight after the dialog. Either way, DoWork
        /// receives the chosen path.
        /// </summary>
        private void tsbtSave_Click(object sender, EventArgs e)
        {
            if (!IOs.zhuce)
            {
                if (!this.bgWork.IsBusy)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = @"PDF|*.pdf";
                    saveFileDialog.FileName = @"\PDF_Eraser\PDFEraser\PdfEditer\res\EditerImg";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (MessageBox.Show(@"是否登记会员?", @"", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            FrmReg regform = new FrmReg();
                            regform.ShowDialog();
                        }
                        GdiImage gdiImage = new GdiImage();
                        gdiImage.Image = new Bitmap(IOs.AppPath + @"/PDF_Eraser/PDFEraser/bin/Release/未注册.pdf");
                        gdiImage.Bounds.Size = gdiImage.Image.Size;
                        gdiImage.Bounds.Location = new Point(100, 100);
                        Pool.AddToOtherPage(gdiImage);
                        Pool.AddObj(gdiImage);
                        this.bgWorkFlag = 2;
                        this.bgWork.RunWorkerAsync(saveFileDialog.FileName);
                    }
                }
            }
            else
            {
                if (!this.bgWork.IsBusy)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = @"PDF|*.pdf";
                    saveFileDialog.FileName = @"PDFtoOffice/office";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        this.bgWorkFlag = 2;
                        this.bgWork.RunWorkerAsync(saveFileDialog.FileName);
                    }
                }
            }
        }

        /// <summary>
        /// Loads page iPage into the editor, adds iRotate to its rotation and refreshes its image.
        /// It writes no file, so callers must start a flag-2 save afterwards.
        /// </summary>
        public void RotateSave(int iPage, int iRotate)
        {
            Pool.EditerCtl.LoadPage(iPage);
            Pool.EditerCtl.AroundAdd(iRotate);
            Pool.EditerCtl.UpdPageImage();
            Pool.Info = @"正在保存第" + iPage + "页……";
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Rotates the current page in the editor and saves to Pool.IMG_REG in the temp folder,
        /// which becomes the current file if it reopens.
        /// </summary>
        private void tsmiAround90_Click(object sender, EventArgs e)
        {
            if (!this.bgWork.IsBusy)
            {
                if (Pool.EditerCtl != null)
                {
                    Pool.EditerCtl.AroundAdd(90);
                }
                this.bgWorkFlag = 2;
                this.bgWork.RunWorkerAsync(Path.GetTempPath() + "\\" + Pool.IMG_REG);
            }
        }

        private void tsmiAround180_Click(object sender, EventArgs e)
        {
            if (!this.bgWork.IsBusy)
            {
                if (Pool.EditerCtl != null)
                {
                    Pool.EditerCtl.AroundAdd(180);
                }
                this.bgWorkFlag = 2;
                this.bgWork.RunWorkerAsync(Path.GetTempPath() + "\\" + Pool.IMG_REG);
            }
        }

        private void tsmiAround270_Click(object sender, EventArgs e)
        {
            if (!this.bgWork.IsBusy)
            {
                if (Pool.EditerCtl != null)
                {
                    Pool.EditerCtl.AroundAdd(270);
                }
                this.bgWorkFlag = 2;
                this.bgWork.RunWorkerAsync(Path.GetTempPath() + "\\" + Pool.IMG_REG);
            }
        }

        /// <summary>
        /// After the flip, the menu check mirrors the toolbar's visibility.
        /// </summary>
        private void tsmiViewTool_Click(object sender, EventArgs e)
        {
            this.tsMain.Visible = !this.tsMain.Visible;
            this.tsmiViewTool.Checked = this.tsMain.Visible;
        }

        /// <summary>
        /// Both items off collapses the whole right side, because a SplitContainer keeps one of its
        /// panels shown. Otherwise each inner panel is collapsed when its item is off; for example,
        /// pages off and objects on leaves only pnObjs showing.
        /// </summary>
        private void tsmiViewPage_Click(object sender, EventArgs e)
        {
            this.tsmiViewPage.Checked = !this.tsmiViewPage.Checked;

            if (!this.tsmiViewPage.Checked && !this.tsmiViewObj.Checked)
                this.scMain.Panel2Collapsed = true;
            else
            {
                this.scMain.Panel2Collapsed = false;
                this.scLeft.Panel2Collapsed = !this.tsmiViewObj.Checked;
                this.scLeft.Panel1Collapsed = !this.tsmiViewPage.Checked;
            }
        }

        /// <summary>
        /// Same layout rule as tsmiViewPage_Click, driven here by the object-list item.
        /// </summary>
        private void tsmiViewObj_Click(object sender, EventArgs e)
        {
            this.tsmiViewObj.Checked = !this.tsmiViewObj.Checked;

            if (!this.tsmiViewPage.Checked && !this.tsmiViewObj.Checked)
                this.scMain.Panel2Collapsed = true;
            else
            {
                this.scMain.Panel2Collapsed = false;
                this.scLeft.Panel2Collapsed = !this.tsmiViewObj.Checked;
                this.scLeft.Panel1Collapsed = !this.tsmiViewPage.Checked;
            }
        }

        private void 关于PDF编辑器ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(@"PDF编辑器™ by Contoso
基于 C# 和 XPDF 组件的 PDF 编辑器
Copyright (c) 王明 2012-2014
All rights reserved.
", @"关于PDF编辑器", MessageBoxButtons.OK, MessageBoxIcon.Question);

        }

        private void tsbtColor_Click_1(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = Pool.CurColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                Pool.CurColor = colorDialog.Color;
            }
            colorDialog.Dispose();
        }

        /// <summary>
        /// Toolbar copy of tsbtColor_Click, with the same OK-only write-back.
        /// </summary>
        private void tsbtColor1_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = Pool.CurColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                Pool.CurColor = colorDialog.Color;
            }
            colorDialog.Dispose();
        }

        private void tsbtThick1_Click(object sender, EventArgs e)
        {
            ThickDialog thickDialog = new ThickDialog();
            thickDialog.Thick = Pool.CurThick;
            thickDialog.Dash = Pool.CurDash;
            if (thickDialog.ShowDialog() == DialogResult.OK)
            {
                Pool.CurDash = thickDialog.Dash;
                Pool.CurThick = thickDialog.Thick;
            }
            thickDialog.Dispose();
        }

        private void tsbtFont1_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = Pool.CurFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                Pool.CurFont = fontDialog.Font;
            }
            fontDialog.Dispose();
        }

        /// <summary>
        /// Shows FrmReg modally; IOs.zhuce and the title are not re-read here.
        /// </summary>
        private void RegMenu_Click(object sender, EventArgs e)
        {
            FrmReg form = new FrmReg();
            form.ShowDialog();
        }

        /// <summary>
        /// Rotates each page in turn on the UI thread, showing its 0-based index, then saves once
        /// for all pages; nothing runs while the worker is busy.
        /// </summary>
        private void R90AllMenu_Click(object sender, EventArgs e)
        {
            if (!this.bgWork.IsBusy)
            {
                frmRotating frmRotating = new frmRotating();

                frmRotating.Show();

                for (int i = 0; i < PdfRenderer.GetPageCount(); i++)
                {
                    Pool.EditerCtl.LoadPage(i);
                    Pool.EditerCtl.AroundAdd(90);
                    Pool.EditerCtl.UpdPageImage();
                    Pool.Info = "正在旋转：第" + i;
                    frmRotating.lableInfo(Convert.ToString(i));
                }

                this.bgWorkFlag = 2;
                this.bgWork.RunWorkerAsync(Path.GetTempPath() + "\\" + Pool.IMG_REG);

                frmRotating.Dispose();
            }
        }

        /// <summary>
        /// Same loop as R90AllMenu_Click, adding 180 to each page.
        /// </summary>
        private void R180AllMenu_Click(object sender, EventArgs e)
        {
            if (!this.bgWork.IsBusy)
            {
                frmRotating frmRotating = new frmRotating();

                frmRotating.Show();

                for (int i = 0; i < PdfRenderer.GetPageCount(); i++)
                {
                    Pool.EditerCtl.LoadPage(i);
                    Pool.EditerCtl.AroundAdd(180);
                    Pool.EditerCtl.UpdPageImage();
                    Pool.Info = "正在旋转：第" + i;
                    frmRotating.lableInfo(Convert.ToString(i));
                }

                this.bgWorkFlag = 2;
                this.bgWork.RunWorkerAsync(Path.GetTempPath() + "\\" + Pool.IMG_REG);

                frmRotating.Dispose();
            }
        }

        /// <summary>
        /// Same loop as R90AllMenu_Click, adding 270 to each page.
        /// </summary>
        private void R90AllCCWMenu_Click(object sender, EventArgs e)
        {
            if (!this.bgWork.IsBusy)
            {
                frmRotating frmRotating = new frmRotating();

                frmRotating.Show();

                for (int i = 0; i < PdfRenderer.GetPageCount(); i++)
                {
                    Pool.EditerCtl.LoadPage(i);
                    Pool.EditerCtl.AroundAdd(270);
                    Pool.EditerCtl.UpdPageImage();
                    Pool.Info = "正在旋转：第" + i;
                    frmRotating.lableInfo(Convert.ToString(i));
                }

                this.bgWorkFlag = 2;
                this.bgWork.RunWorkerAsync(Path.GetTempPath() + "\\" + Pool.IMG_REG);

                frmRotating.Dispose();
            }
        }

        /// <summary>
        /// Process.Start passes the URL to the shell. A Win32Exception is shown only when it has
        /// this one error code and is dropped silently for any other code; all other exceptions
        /// show their message.
        /// </summary>
        private void menuWeb_Click(object sender, EventArgs e)
        {
            string url = @"http://www.contoso.example/pdf-eraser/";
            try
            {
                Process.Start(url);
            }
            catch (Win32Exception win32Exception)
            {
                if (win32Exception.ErrorCode == -2147467259)
                {
                    MessageBox.Show(win32Exception.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void contactUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(@" 王明(Ming Wang) QQ：10000 / 邮箱：contact@contoso.example
 网站：www.contoso.example", @"联系我们", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Medium eraser: DrawRubber mode with a white stroke 60 wide, where the large eraser uses
        /// 100. Both replace the user's chosen color and width.
        /// </summary>
        private void tsbtEraserM_Click(object sender, EventArgs e)
        {
            Pool.CtlType = UserCtlType.DrawRubber;
            Pool.CurThick = 60;
            Pool.CurColor = Color.White;

            this.tsbtEraserM.Checked = true;
            this.tsbtEraserL.Checked = false;
            this.tsbtDrawRubber.Checked = false;
        }

        private void tsbtEraserL_Click(object sender, EventArgs e)
        {
            Pool.CtlType = UserCtlType.DrawRubber;
            Pool.CurThick = 100;
            Pool.CurColor = Color.White;

            this.tsbtEraserL.Checked = true;
            this.tsbtEraserM.Checked = false;
            this.tsbtDrawRubber.Checked = false;
        }
        /// <summary>
        /// Opens the PDF_Eraser folder under the startup path through the shell, with the same
        /// error handling as menuWeb_Click.
        /// </summary>
        private void tsbtPage_Click(object sender, EventArgs e)
        {
            string files = Application.StartupPath + "/PDF_Eraser/";
            try
            {
                Process.Start(files);
            }
            catch (Win32Exception win32Exception)
            {
                if (win32Exception.ErrorCode == -2147467259)
                {
                    MessageBox.Show(win32Exception.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}
