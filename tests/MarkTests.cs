/*
 * Checks marks drawn on a page. Most cases start the main window with a generated two-page 300 by
 * 400 PDF, pick a tool by its toolbar button and drag across the editor with Ui.Drag, then read
 * Pool.CurEditPage, Pool.CurObj and the object list's rows. One case works on a bare EditPage with
 * no window.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PdfEditer.Tests
{
    public class MarkTests : System.IDisposable
    {
        public void Dispose() => Ui.Stop();

        static MainForm StartWithPdf()
        {
            MainForm f = Ui.Start();
            Ui.Open(f, Ui.MakePdf("marks.pdf", 2, 300, 400));
            return f;
        }

        static string[] ObjRows()
        {
            // Reads the object panel's list by its field name and returns the row texts in list
            // order.
            return Ui.Get<ListView>(Pool.ObjLsCtl, "lvList").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        static string SelectedRow()
        {
            return Ui.Get<ListView>(Pool.ObjLsCtl, "lvList").SelectedItems.Cast<ListViewItem>().Single().Text;
        }

        static GdiText AddText(MainForm f, string text, Point from, Point to)
        {
            Ui.Click(f, "tsbtAddText");
            Ui.Answer(d => d is TextDlg, d =>
            {
                Ui.All(d).OfType<TextBox>().Single().Text = text;
                Ui.All(d).OfType<Button>().First(b => b.Text == "确定").PerformClick();
            });
            // The drag passes through the midpoint so the editor sees a move between press and
            // release. LastOrDefault returns the page's newest mark, which is an earlier one, or
            // null, when nothing was added.
            Ui.Drag(from, new Point((from.X + to.X) / 2, (from.Y + to.Y) / 2), to);
            return Pool.CurEditPage.Objs.LastOrDefault() as GdiText;
        }

        [Fact]
        public void EraserStrokeIsAWhiteBrushMarkOnThePage()
        {
            MainForm f = StartWithPdf();
            Ui.Click(f, "tsbtEraserM");
            Ui.Drag(new Point(100, 100), new Point(150, 110), new Point(200, 120));
            GdiPoint stroke = Assert.IsType<GdiPoint>(Pool.CurEditPage.Objs.Single());
            Assert.Equal(GdiPointTypes.Brush, stroke.PointType);
            Assert.Equal(60, stroke.Thick);
            // The eraser is a white brush stroke 60 wide, with one point for each of the three
            // drag positions.
            Assert.Equal(Color.White.ToArgb(), stroke.Color.ToArgb());
            Assert.Equal(3, stroke.Points.Count);
            Assert.StartsWith("笔刷", ObjRows().Single());
        }

        [Fact]
        public void TextBoxAsksForTheTextAndAnEmptyTextAddsNothing()
        {
            MainForm f = StartWithPdf();
            GdiText text = AddText(f, "Hello", new Point(50, 60), new Point(250, 130));
            Assert.Equal("Hello", text.Text);
            // Bounds run from press to release: 250 - 50 = 200 wide and 130 - 60 = 70 high.
            Assert.Equal(new Rectangle(50, 60, 200, 70), text.Bounds);
            Assert.Equal("文本 -> 内容：Hello", ObjRows().Single());

            AddText(f, "", new Point(50, 200), new Point(250, 260));
            // An empty text adds no mark, so the page still holds only the first text.
            Assert.Same(text, Pool.CurEditPage.Objs.Single());
        }

        [Fact]
        public void ImageIsPlacedCentredOnTheClick()
        {
            MainForm f = StartWithPdf();
            string png = Path.Combine(Ui.Dir, "mark.png");
            new Bitmap(40, 20).Save(png);
            Ui.Click(f, "tsbtAddImage");
            Ui.AnswerFile(png);
            Ui.Drag(new Point(200, 200));
            GdiImage image = Assert.IsType<GdiImage>(Pool.CurEditPage.Objs.Single());
            Assert.Equal(png, image.File);
            // The 40 by 20 image is centred on the click at (200, 200): left 200 - 40 / 2 = 180,
            // top 200 - 20 / 2 = 190.
            Assert.Equal(new Rectangle(180, 190, 40, 20), image.Bounds);
        }

        [Fact]
        public void MoveModeSelectsMovesAndResizesAMark()
        {
            MainForm f = StartWithPdf();
            GdiText text = AddText(f, "Box", new Point(50, 50), new Point(150, 100));
            Ui.Click(f, "tsbtMove");
            Ui.Drag(new Point(60, 60));
            Assert.Same(text, Pool.CurObj);
            // In move mode a click inside a mark selects it, and the selection shows on its row.
            Assert.Equal(text.GetDesctript(), SelectedRow());

            Ui.Drag(new Point(60, 60), new Point(90, 80));
            // Dragging from inside by (30, 20) moves the 100 by 50 box from (50, 50) to (80, 70)
            // and keeps its size.
            Assert.Equal(new Rectangle(80, 70, 100, 50), text.Bounds);
            // A press at (178, 118), beside the bottom-right corner (80 + 100, 70 + 50) = (180,
            // 120), resizes instead: the drag of (20, 30) makes it 120 by 80 with its top-left
            // kept.
            Ui.Drag(new Point(178, 118), new Point(198, 148));
            Assert.Equal(new Rectangle(80, 70, 120, 80), text.Bounds);

            Ui.Drag(new Point(20, 20));
            // A click on blank page clears the selection.
            Assert.Null(Pool.CurObj);
        }

        [Fact]
        public void ObjectListListsThePageAndChoosingARowSelectsTheMark()
        {
            MainForm f = StartWithPdf();
            GdiText first = AddText(f, "One", new Point(10, 10), new Point(100, 50));
            GdiText second = AddText(f, "Two", new Point(10, 60), new Point(100, 100));
            Pool.CurPageIdx = 1;
            // Setting CurPageIdx reloads the list, so page 1 shows none of page 0's marks.
            Assert.Empty(ObjRows());
            Pool.CurPageIdx = 0;
            Assert.Equal(new[] { first.GetDesctript(), second.GetDesctript() }, ObjRows());
            Ui.Get<ListView>(Pool.ObjLsCtl, "lvList").Items[0].Selected = true;
            // A selection made in code still runs SelectedIndexChanged, which sets Pool.CurObj
            // from the row's Tag.
            Assert.Same(first, Pool.CurObj);
        }

        [Fact]
        public void DeleteRemovesTheSelectedMarkOrElseTheLast()
        {
            MainForm f = StartWithPdf();
            GdiText first = AddText(f, "One", new Point(10, 10), new Point(100, 50));
            GdiText second = AddText(f, "Two", new Point(10, 60), new Point(100, 100));
            GdiText third = AddText(f, "Three", new Point(10, 110), new Point(100, 150));
            Pool.CurObj = second;
            Ui.Click(f, "tsbtDel");
            // The selected mark goes and the selection is cleared. The next delete, with nothing
            // selected, takes the newest mark, third.
            Assert.Equal(new PdfObj[] { first, third }, Pool.CurEditPage.Objs);
            Assert.Null(Pool.CurObj);
            Ui.Click(f, "tsbtDel");
            Assert.Equal(new PdfObj[] { first }, Pool.CurEditPage.Objs);
            Assert.Equal(new[] { first.GetDesctript() }, ObjRows());

            // A mark shown on other pages is gone from the pages opened after its deletion too.
            Pool.AddToOtherPage(first);
            // The page holds only first now, so the delete takes it.
            Ui.Click(f, "tsbtDel");
            Assert.Empty(Pool.GetEditPage(1).Objs);
        }

        [Fact]
        public void ThicknessDialogSetsTheSelectedMarkAndTheToolbarImage()
        {
            MainForm f = StartWithPdf();
            GdiText text = AddText(f, "Thick", new Point(10, 10), new Point(100, 50));
            Pool.CurObj = text;
            Image before = Ui.Get<ToolStripButton>(f, "tsbtThick1").Image;
            Ui.Answer(d => d is ThickDialog, d =>
            {
                ThickDialog t = (ThickDialog)d;
                t.Thick = 7;
                t.Dash = DashStyle.Dot;
                Ui.All(d).OfType<Button>().First(b => b.Text == "确定").PerformClick();
            });
            // The click opens the ThickDialog handled above, which sets width 7 and a dotted line
            // and confirms.
            Ui.Click(f, "tsbtThick1");
            Assert.Equal(7, text.Thick);
            Assert.Equal(DashStyle.Dot, text.Dash);
            Assert.Equal(7, Pool.CurThick);
            Assert.NotSame(before, Ui.Get<ToolStripButton>(f, "tsbtThick1").Image);
        }

        [Fact]
        public void AClickHitsTheNewestMarkUnderIt()
        {
            EditPage page = new EditPage();
            GdiRectangle low = new GdiRectangle { Bounds = new Rectangle(0, 0, 100, 100) };
            GdiRectangle high = new GdiRectangle { Bounds = new Rectangle(50, 50, 100, 100) };
            page.Objs.Add(low);
            page.Objs.Add(high);
            // (60, 60) lies in both rectangles, so the later-added one wins; (10, 10) lies only in
            // the first, and (200, 10) in neither.
            Assert.Same(high, page.GetGdiObj(new Point(60, 60)));
            Assert.Same(low, page.GetGdiObj(new Point(10, 10)));
            Assert.Null(page.GetGdiObj(new Point(200, 10)));
        }

        [Fact]
        public void AMarkShownOnOtherPagesIsTakenOffThemButKeptOnItsOwn()
        {
            MainForm f = StartWithPdf();
            GdiText text = AddText(f, "Everywhere", new Point(10, 10), new Point(100, 50));
            Pool.AddToOtherPage(text);
            Pool.CurPageIdx = 1;
            Assert.Equal(new[] { text.GetDesctript() }, ObjRows());
            // Taken off the other pages, the mark leaves page 1's list and objects empty while
            // page 0 keeps it.
            Pool.DelFromOtherPage(text);
            Assert.Empty(ObjRows());
            Assert.Empty(Pool.GetEditPage(1).Objs);
            Assert.Same(text, Pool.GetEditPage(0).Objs.Single());
        }
    }
}
