/*
 * Checks opening, browsing, scrolling, turning and saving through the main window, with PDFs
 * generated by Ui.MakePdf. The checks read Pool, the status bar, the page list and the editor's
 * page image, while iTextSharp's PdfReader and iTexts.CheckRotate inspect the written files. Sizes
 * are in PDF points and page images are at the editor's 144 dpi, two pixels per point, so a 300 by
 * 400 page shows as 600 by 800.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace PdfEditer.Tests
{
    public class PageTests : System.IDisposable
    {
        public void Dispose() => Ui.Stop();

        static string Status(MainForm f, string label)
        {
            return Ui.Get<ToolStripStatusLabel>(f, label).Text;
        }

        static ListView PageList()
        {
            return Ui.Get<ListView>(Pool.PageLsCtl, "lvList");
        }

        static Bitmap PageImage()
        {
            return Ui.Get<PageEditCtl>(Pool.EditerCtl, "pcCur").BackImg;
        }

        [Fact]
        public void OpenFillsThePageListAndShowsPageOne()
        {
            MainForm f = Ui.Start();
            string pdf = Ui.MakePdf("open.pdf", 2, 300, 400);
            Ui.Open(f, pdf);
            Assert.Equal(pdf, Pool.CurFile);
            Assert.Equal(2, Pool.CurPageCount);
            Assert.Equal(new[] { "第 1", "第 2" }, PageList().Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(0, Pool.CurPageIdx);
            Assert.Equal(new Size(600, 800), PageImage().Size);
            // The page label counts from 1 while CurPageIdx counts from 0, and the size shows in
            // points.
            Assert.Equal("1/2", Status(f, "tslbPage"));
            Assert.Equal("300 X 400", Status(f, "tslbPageSize"));
        }

        [Fact]
        public void AFileThatIsNoPdfIsNotOpened()
        {
            MainForm f = Ui.Start();
            string txt = Path.Combine(Ui.Dir, "no.pdf");
            File.WriteAllText(txt, "no PDF here");
            // The file is first shown to be refused by PDFtoXPD itself, so the error box below
            // comes from the open.
            Assert.True(PDFtoXPD.OpenPDF(txt, null) <= 0);
            List<string> boxes = new List<string>();
            Ui.AnswerFile(txt);
            Ui.AnswerBox(DialogResult.OK, boxes);
            Ui.Click(f, "tsbtOpen");
            Assert.Contains("文件读取失败", Assert.Single(boxes));
            Assert.Null(Pool.CurFile);
            // With no document, the page count is 0 and GetPageImg gives null for any index.
            Assert.Null(PdfRenderer.GetPageImg(0));
        }

        [Fact]
        public void ChoosingAPageShowsItAndIconViewRendersThumbnails()
        {
            MainForm f = Ui.Start();
            Ui.Open(f, Ui.MakePdf("browse.pdf", 2, 300, 400));
            PageList().Items[1].Selected = true;
            // Selecting a row in code takes effect once the pending messages have run.
            Ui.Pump();
            Assert.Equal(1, Pool.CurPageIdx);
            Assert.Equal(1, Ui.Get<PageEditCtl>(Pool.EditerCtl, "pcCur").PageIndex);
            Assert.Equal("2/2", Status(f, "tslbPage"));
            // Index 2 lies past the last of two pages.
            Assert.Null(PdfRenderer.GetPageImg(2));

            Ui.All(Pool.PageLsCtl).OfType<RadioButton>().Single(r => r.Text == "缩略").Checked = true;
            Ui.Pump();
            Assert.Equal(View.LargeIcon, PageList().View);
            Assert.All(PageList().Items.Cast<ListViewItem>(), i => Assert.True(i.ImageIndex > 0));
            // Every page gets a rendered thumbnail at an index above 0, so the list holds three
            // images for two pages.
            Assert.Equal(3, Ui.Get<ImageList>(Pool.PageLsCtl, "imgList").Images.Count);
        }

        [Fact]
        public void ScrollBarAndMoveDragMoveThePage()
        {
            MainForm f = Ui.Start();
            // A 1000 by 1000 page is 2000 pixels square, larger than the panel, so both bars are
            // needed.
            Ui.Open(f, Ui.MakePdf("large.pdf", 1, 1000, 1000));
            PageEditCtl pc = Ui.Get<PageEditCtl>(Pool.EditerCtl, "pcCur");
            Panel map = Ui.Get<Panel>(Pool.EditerCtl, "pnMap");
            VScrollBar bar = Ui.Get<VScrollBar>(Pool.EditerCtl, "vsBar");
            HScrollBar hbar = Ui.Get<HScrollBar>(Pool.EditerCtl, "hsBar");
            // Both bars show beside the page, with windows of the UI thread (else never painted).
            Assert.True(bar.Visible && hbar.Visible);
            Assert.Equal(map.Right, bar.Left);
            Assert.Equal(map.Bottom, hbar.Top);
            Assert.False(bar.InvokeRequired || hbar.InvokeRequired);
            int step = Pool.EditerCtl.ScrollDis;

            Ui.Call(Pool.EditerCtl, "vsBar_Scroll", bar, new ScrollEventArgs(ScrollEventType.SmallIncrement, 1));
            // One small step down moves the page up by ScrollDis pixels.
            Assert.Equal(-step, pc.Top);

            Ui.Drag(new Point(100, 300), new Point(100, 300 + step + 50));
            // Dragging down by step + 50 stops the page at Top 0 rather than 50.
            Assert.Equal(0, pc.Top);
            Ui.Drag(new Point(100, 400), new Point(100, 300));
            Assert.Equal(-100, pc.Top);
            // Dragging up by 100 sets Top to -100, and the bar follows the new position.
            Assert.Equal(1, bar.Value);

            // A panel under two pixels on a side, as in a minimised window, still has a step: the
            // size change reaches the handler through the window's messages.
            System.Exception thrown = null;
            System.Threading.ThreadExceptionEventHandler seen = (s, e) => thrown = e.Exception;
            // An exception thrown in a message handler during the resize reaches
            // Application.ThreadException and is caught in thrown.
            Application.ThreadException += seen;
            map.Size = new Size(1, 1);
            Application.ThreadException -= seen;
            Assert.Null(thrown);
        }

        [Fact]
        public void RotatingOnePageSavesAndReloadsItTurned()
        {
            MainForm f = Ui.Start();
            Ui.Open(f, Ui.MakePdf("rotate1.pdf", 2, 300, 400));
            PageList().Items[1].Selected = true;
            Ui.Pump();
            // A turn back by 90 from upright shows the page at 270.
            Pool.EditerCtl.AroundAdd(-90);
            // At 270 the 300 by 400 page shows as 800 by 600 pixels; adding 90 back leaves it
            // upright before the real turn.
            Assert.Equal(new Size(800, 600), PageImage().Size);
            Pool.EditerCtl.AroundAdd(90);
            Ui.Click(f, "tsbtRound90");
            Ui.Idle(f);
            // The turn saves to a new file whose name ends with Pool.IMG_REG and opens it in place
            // of the old one on the same page; Idle waits for this to finish.
            Assert.EndsWith(Pool.IMG_REG, Pool.CurFile);
            Assert.Equal(1, Pool.CurPageIdx);
            Assert.Equal("400 X 300", Status(f, "tslbPageSize"));
            // The status shows the turned page 1 as 400 by 300 while page 0 keeps 300 by 400.
            Assert.Equal(new SizeF(300, 400), PdfRenderer.GetPageSizeF(0));

            // A second turn writes over the open temp file itself.
            Ui.Click(f, "tsbtRound90");
            Ui.Idle(f);
            // Turning page 1 again brings it back to 300 by 400, and the page count is still two.
            Assert.Equal("300 X 400", Status(f, "tslbPageSize"));
            Assert.Equal(2, Pool.CurPageCount);
        }

        [Fact]
        public void AMarkOnATurnedPageIsSavedWhereTheEditorShowedIt()
        {
            MainForm f = Ui.Start();
            Ui.Open(f, Ui.MakePdf("rotatemark.pdf", 1, 300, 400));
            Ui.Click(f, "tsbtEraserM");
            Pool.CurColor = Color.Red;
            Ui.Drag(new Point(100, 60), new Point(200, 60), new Point(300, 60));
            // Setting the colour after choosing the eraser tool makes the stroke red, drawn along
            // y = 60 in editor pixels.
            Ui.Click(f, "tsbtRound90");
            Ui.Idle(f);
            Assert.Equal(new SizeF(400, 300), PdfRenderer.GetPageSizeF(0));
            // The 144 dpi image of the turned page must be red at (200, 60), the middle of the
            // stroke.
            Color c = PdfRenderer.GetPageImg(0).GetPixel(200, 60);
            Assert.True(c.R > 200 && c.G < 60 && c.B < 60, "no red mark at (200, 60): " + c);
        }

        [Fact]
        public void RotatingAllPagesTurnsEachAndSavesOnce()
        {
            MainForm f = Ui.Start();
            Ui.Open(f, Ui.MakePdf("rotateall.pdf", 2, 300, 400));
            Ui.Click(f, "R90AllMenu");
            // Each page's Around is already 90 right after the click, before Idle lets the single
            // save run.
            Assert.Equal(new[] { 90, 90 }, Pool.EditPageList.OrderBy(p => p.PageNum).Select(p => p.Around));
            Ui.Idle(f);
            Assert.EndsWith(Pool.IMG_REG, Pool.CurFile);
            Assert.Equal(new SizeF(400, 300), PdfRenderer.GetPageSizeF(0));
            Assert.Equal(new SizeF(400, 300), PdfRenderer.GetPageSizeF(1));
        }

        [Fact]
        public void SaveWhileUnregisteredDrawsTheWatermarkOnEveryPage()
        {
            MainForm f = Ui.Start();
            Ui.Open(f, Ui.MakePdf("save.pdf", 2, 300, 400));
            string output = Path.Combine(Ui.Dir, "saved.pdf");
            File.Delete(output);
            // The save dialog gets the output path, and the next message box is answered No.
            Ui.AnswerFile(output);
            Ui.AnswerBox(DialogResult.No);
            Ui.Click(f, "tsbtSave");
            Ui.Idle(f);
            Assert.Equal(output, Pool.CurFile);
            PdfReader reader = new PdfReader(output);
            Assert.Equal(2, reader.NumberOfPages);
            for (int i = 1; i <= 2; i++)
            {
                PdfDictionary xobjects = reader.GetPageN(i).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
                // iTextSharp counts pages from 1; each page's resources must include an image
                // XObject, and ?. skips entries that are not streams.
                Assert.Contains(xobjects.Keys.Cast<PdfName>(), k => PdfName.Image.Equals(xobjects.GetAsStream(k)?.GetAsName(PdfName.Subtype)));
            }
            reader.Close();
        }

        [Fact]
        public void APageOpenedTurnedIsSavedUprightOnce()
        {
            MainForm f = Ui.Start();
            string pdf = Ui.MakePdf("turned.pdf", 2, 300, 400, rotate: 90);
            // Page 0 of the generated file starts at 90.
            Assert.Equal(90, iTexts.CheckRotate(pdf, 0));
            Ui.Open(f, pdf);
            // Opening it writes an upright copy and opens that instead: page 0 reads rotation 0
            // and measures 400 by 300, while page 1 keeps 300 by 400.
            Assert.EndsWith(Pool.IMG_REG, Pool.CurFile);
            Assert.Equal(0, iTexts.CheckRotate(Pool.CurFile, 0));
            Assert.Equal(new SizeF(400, 300), PdfRenderer.GetPageSizeF(0));
            Assert.Equal(new SizeF(300, 400), PdfRenderer.GetPageSizeF(1));
        }
    }
}
