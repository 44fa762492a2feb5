/*
 * Checks the main window's start-up, licence check, registration dialog, View and Help menus and
 * close prompt through the Ui helper. Start builds a MainForm, Answer and AnswerBox are set up
 * before the action that opens a dialog or message box, and Click fires a named menu item or
 * button. Dispose calls Ui.Stop after each test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PdfEditer.Tests
{
    public class AppTests : System.IDisposable
    {
        public void Dispose() => Ui.Stop();

        [Fact]
        public void StartWiresPoolAndTheThreeControls()
        {
            string welcome = IOs.ImgPath + @"\welcome.png";
            // A 30 by 20 image written as the welcome picture lets the check tell that the
            // editor's start-up background came from this file; it is deleted once Start has read
            // it.
            new System.Drawing.Bitmap(30, 20).Save(welcome, System.Drawing.Imaging.ImageFormat.Png);
            MainForm f = Ui.Start();
            File.Delete(welcome);
            Assert.Equal(new System.Drawing.Size(30, 20), Ui.Get<PageEditCtl>(Pool.EditerCtl, "pcCur").BackImg.Size);
            Assert.Same(f, Pool.MainFrm);
            // Single requires each panel to hold exactly one control, the one Pool records.
            Assert.Same(Pool.EditerCtl, Ui.Get<Panel>(f, "pnEditer").Controls.Cast<Control>().Single());
            Assert.Same(Pool.PageLsCtl, Ui.Get<Panel>(f, "pnPages").Controls.Cast<Control>().Single());
            Assert.Same(Pool.ObjLsCtl, Ui.Get<Panel>(f, "pnObjs").Controls.Cast<Control>().Single());
        }

        [Fact]
        public void LicenceCheckStaysInForce()
        {
            // No licence file: the message, a regenerated file, and the window closes.
            List<string> boxes = new List<string>();
            Ui.AnswerBox(DialogResult.OK, boxes);
            MainForm f = Ui.Start(withHtlib: false);
            // Assert.Single also proves just one message box was shown.
            Assert.Contains("许可文件丢失", Assert.Single(boxes));
            Assert.True(f.IsDisposed);
            Assert.True(File.Exists(Ui.Htlib));

            // The regenerated file does not hold the accepted line: the next start is unregistered.
            f = Ui.Start(withHtlib: null);
            // The unregistered title, IOs.zhuce being false and the registration menu left
            // available must all agree.
            Assert.EndsWith(" 未注册", f.Text);
            Assert.False(IOs.zhuce);
            Assert.True(Ui.Get<ToolStripMenuItem>(f, "RegMenu").Available);
        }

        [Fact]
        public void WrongRegistrationCodeIsRefused()
        {
            MainForm f = Ui.Start();
            List<string> boxes = new List<string>();
            // The wrong code brings up the error box answered below and leaves the dialog open, so
            // a second FrmReg handler cancels it.
            Ui.Answer(d => d is FrmReg, d =>
            {
                Ui.All(d).OfType<TextBox>().Single().Text = "1234-5678-WRONG";
                Ui.All(d).OfType<Button>().First(b => b.Text == "注册").PerformClick();
            });
            Ui.AnswerBox(DialogResult.OK, boxes);
            Ui.Answer(d => d is FrmReg, d => d.DialogResult = DialogResult.Cancel);
            Ui.Click(f, "RegMenu");
            Assert.Contains("注册码错误", Assert.Single(boxes));
            // Htlib still holds what Start wrote, so a refused code writes nothing.
            Assert.Equal("unregistered\n", File.ReadAllText(Ui.Htlib));
        }

        [Fact]
        public void ViewMenuHidesAndShowsTheToolbarAndPanels()
        {
            MainForm f = Ui.Start();
            SplitContainer scMain = Ui.Get<SplitContainer>(f, "scMain");
            SplitContainer scLeft = Ui.Get<SplitContainer>(f, "scLeft");
            Ui.Click(f, "tsmiViewTool");
            Assert.False(Ui.Get<ToolStrip>(f, "tsMain").Visible);
            Ui.Click(f, "tsmiViewPage");
            Assert.True(scLeft.Panel1Collapsed);
            Assert.False(scMain.Panel2Collapsed);
            // scLeft, holding the page list over the object list, sits in scMain.Panel2. With both
            // lists hidden the whole side collapses, and showing the page list again reopens it
            // with the object list still hidden.
            Ui.Click(f, "tsmiViewObj");
            Assert.True(scMain.Panel2Collapsed);
            Assert.False(scMain.Panel1Collapsed);
            Ui.Click(f, "tsmiViewPage");
            Ui.Click(f, "tsmiViewTool");
            Assert.False(scMain.Panel2Collapsed);
            Assert.False(scLeft.Panel1Collapsed);
            Assert.True(scLeft.Panel2Collapsed);
            Assert.True(Ui.Get<ToolStrip>(f, "tsMain").Visible);
        }

        [Fact]
        public void HelpMenuShowsAboutAndContact()
        {
            MainForm f = Ui.Start();
            List<string> boxes = new List<string>();
            Ui.AnswerBox(DialogResult.OK, boxes);
            Ui.AnswerBox(DialogResult.OK, boxes);
            Ui.Click(f, "关于PDF编辑器ToolStripMenuItem");
            Ui.Click(f, "contactUsToolStripMenuItem");
            // Each recorded text starts with the box's title and a bar, in the order the boxes
            // appeared.
            Assert.StartsWith("关于PDF编辑器|", boxes[0]);
            Assert.StartsWith("联系我们|", boxes[1]);
        }

        [Fact]
        public void ClosingAsksAndYesRemovesTheTempFolder()
        {
            MainForm f = Ui.Start();
            Ui.Open(f, Ui.MakePdf("close.pdf", 1, 300, 400));
            Assert.True(Directory.Exists(IOs.TempPath));
            Ui.AnswerBox(DialogResult.No);
            f.Close();
            // With No, the close is cancelled and the form is still alive after the pending
            // messages run.
            Ui.Pump();
            Assert.False(f.IsDisposed);
            Ui.AnswerBox(DialogResult.Yes);
            f.Close();
            Ui.Pump();
            Assert.True(f.IsDisposed);
            Assert.False(Directory.Exists(IOs.TempPath));
        }
    }
}
