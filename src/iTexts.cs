/*
 * Writes a copy of a PDF in which each page can be turned and can carry the editor's drawn
 * objects. SaveFile imports every source page with iTextSharp and adds the turn chosen in its
 * EditPage to the page's own rotation by drawing the page through a transform. WriteEditePage then
 * draws that page's Gdi objects over it. Object coordinates are screen pixels: the CnvtCoord
 * overloads divide them by FV and flip the y axis against the page height, and every Write method
 * places its output through them. Pages with no EditPage of their own get the shared objects in
 * atOtherLs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using iTextSharp.text;
using iTextSharp.text.pdf;
using Rectangle = iTextSharp.text.Rectangle;


namespace PdfEditer
{
    public class iTexts
    {
        /// <summary>
        /// Screen-to-PDF scale: every coordinate, size and line thickness taken from the drawing
        /// objects is divided by this value.
        /// </summary>
        private static float FV = 2;
        //转换坐标
        public static Rectangle CnvtCoord(Rectangle ps, Point pnt)
        {
            // Flips y because screen y grows downward and PDF y grows upward. For example, on a
            // page 792 high, point (100, 200) becomes Left 50, Bottom 692. Only Left and Bottom of
            // the result are read.
            Rectangle rect = new Rectangle(0, 0) ;
            rect.Left = pnt.X / FV;
            rect.Bottom = ps.Height - pnt.Y / FV;
            return rect;
        }

        public static Rectangle CnvtCoord(Rectangle ps, System.Drawing.Rectangle rect)
        {
            // The screen rectangle's lower edge becomes the PDF bottom. For example, (20, 40,
            // width 60, height 30) on a 792-high page gives Left 10, Bottom 757, Right 40 and Top
            // 772.
            Rectangle p = new Rectangle(0, 0);
            p.Left = rect.Left / FV;
            p.Bottom = ps.Height - rect.Bottom / FV;
            p.Right = p.Left + rect.Width / FV;
            p.Top = p.Bottom + rect.Height / FV;
            return p;
        }

        /// <summary>
        /// The image as iTextSharp takes it: the bitmap saved as PNG.
        /// </summary>
        private static iTextSharp.text.Image GetPngInstance(System.Drawing.Image image)
        {
            MemoryStream ms = new MemoryStream();
            image.Save(ms, ImageFormat.Png);
            return iTextSharp.text.Image.GetInstance(ms.ToArray());
        }

        public static void WriteImage(PdfContentByte cb, Rectangle ps, GdiImage gdi)
        {
            iTextSharp.text.Image img = GetPngInstance(gdi.Image);
            Rectangle p = CnvtCoord(ps, gdi.Bounds);
            // Scaling to the converted bounds makes the image fill the object's box whatever its
            // pixel size; SetAbsolutePosition takes the lower-left corner.
            img.ScaleAbsolute(p.Width, p.Height);
            img.SetAbsolutePosition(p.Left, p.Bottom);
            cb.AddImage(img);
        }

        public static void WriteRetangle(PdfContentByte cb, Rectangle ps, GdiRectangle rect)
        {
            Rectangle p = CnvtCoord(ps, rect.Bounds);
            cb.Rectangle(p.Left, p.Bottom, p.Width, p.Height);
            cb.Stroke();
        }

        public static void WriteEllipse(PdfContentByte cb, Rectangle ps, GdiEllipse rect)
        {
            Rectangle p = CnvtCoord(ps, rect.Bounds);
            // Ellipse takes two opposite corners of the bounding box, unlike Rectangle above,
            // which takes a corner plus width and height.
            cb.Ellipse(p.Left, p.Bottom, p.Right, p.Top);
            cb.Stroke();
        }

        public static void WriteLine(PdfContentByte cb, Rectangle ps, GdiLine ln)
        {
            Rectangle p;
            p = CnvtCoord(ps, ln.Start);
            cb.MoveTo(p.Left, p.Bottom);

            p = CnvtCoord(ps, ln.End);
            cb.LineTo(p.Left, p.Bottom);

            cb.Stroke();
        }

        public static void WritePoints(PdfContentByte cb, Rectangle ps, GdiPoint pt)
        {
            Rectangle p = new Rectangle(0, 0);
            switch (pt.PointType)
            {
                // Pen points become a chain of segments, each running from the previous point to
                // the next; fewer than two points draw nothing.
                case GdiPointTypes.Pen:
                    if (pt.Points.Count >= 2)
                    {
                        p = CnvtCoord(ps, pt.Points[0]);
                        for (int i = 1; i < pt.Points.Count; i++)
                        {
                            cb.MoveTo(p.Left, p.Bottom);

                            p = CnvtCoord(ps, pt.Points[i]);
                            cb.LineTo(p.Left, p.Bottom);
                        }
                    }
                    break;
                case GdiPointTypes.Brush:
                    // Brush points are stamped as filled squares with a thin 1/FV outline. A Thick
                    // of 6 gives a square 3 units wide centred on the point, starting 1.5 below
                    // and to the left of it.
                    cb.SetLineWidth(1 / FV);
                    for (int i = 0; i < pt.Points.Count; i++)
                    {
                        p = CnvtCoord(ps, pt.Points[i]);
                        p.Left = p.Left - pt.Thick / FV / 2;
                        p.Bottom = p.Bottom - pt.Thick / FV / 2;
                        p.Right = p.Left + pt.Thick / FV;
                        p.Top = p.Bottom + pt.Thick / FV;

                        cb.Rectangle(p.Left, p.Bottom, p.Width, p.Height);
                        cb.FillStroke();
                    }
                    break;
            }

            cb.Stroke();
        }

        public static void WriteText(PdfContentByte cb, Rectangle ps, GdiText txt)
        {
            // Text is placed as the image that GdiText.GetImage returns, scaled into the text
            // bounds, so the output holds an image rather than PDF text.
            iTextSharp.text.Image img = GetPngInstance(txt.GetImage());
            Rectangle p = CnvtCoord(ps, txt.Bounds);
            img.ScaleAbsolute(p.Width, p.Height);
            img.SetAbsolutePosition(p.Left, p.Bottom);
            cb.AddImage(img);
        }

        public static void WriteEditePage(Document doc, PdfContentByte cb, Rectangle ps, EditPage ep)
        {
            for (int i = 0; i < ep.Objs.Count; i++)
            {
                // Only objects of type Gdi are written; other PdfObj types are skipped.
                if (ep.Objs[i].PdfType == PdfObjTypes.Gdi)
                {
                    GdiObj obj = ep.Objs[i] as GdiObj;

                    // Stroke and fill both take the object's colour, so the filled Brush squares
                    // match their outline.
                    cb.SetColorStroke(new BaseColor(obj.Color));
                    cb.SetColorFill(new BaseColor(obj.Color));
                    cb.SetLineWidth(obj.Thick / FV);
                    // Every non-solid DashStyle maps to the same pattern of 2-unit dashes and gaps
                    // at phase 0.75. SetLineDash(1) sets an empty dash array, which draws a solid
                    // line, so a dash from the previous object does not carry over.
                    if (obj.Dash != System.Drawing.Drawing2D.DashStyle.Solid)
                        cb.SetLineDash(2, 0.75f);
                    else
                        cb.SetLineDash(1);

                    switch (obj.GdiType)
                    {
                        case GdiObjTypes.Points:
                            WritePoints(cb, ps, obj as GdiPoint);
                            break;
                        case GdiObjTypes.Line:
                            WriteLine(cb, ps, obj as GdiLine);
                            break;
                        case GdiObjTypes.Rectangle:
                            WriteRetangle(cb, ps, obj as GdiRectangle);
                            break;
                        case GdiObjTypes.Ellipse:
                            WriteEllipse(cb, ps, obj as GdiEllipse);
                            break;
                        case GdiObjTypes.Image:
                            WriteImage(cb, ps, obj as GdiImage);
                            break;
                        case GdiObjTypes.Text:
                            WriteText(cb, ps, obj as GdiText);
                            break;
                    }
                }
            }
        }

        //获取对应页的新内容的列表
        public static EditPage GetEditPage(List<EditPage> ls, List<PdfObj> atOtherLs, int num)
        {
            // Page numbers here are 0-based, since SaveFile passes x - 1; the first EditPage with
            // a matching number wins.
            for (int i = 0; i < ls.Count; i++)
                if (ls[i].PageNum == num)
                    return ls[i];

            // A page without its own entry gets a new EditPage holding the atOtherLs objects. It
            // is not added to ls, so a later call builds it again.
            EditPage ret = new EditPage();
            ret.PageNum = num;
            ret.Objs.AddRange(atOtherLs);
            return ret;
        }

        //保存文件
        public static bool SaveFile(String srcFile, String DesFile, List<EditPage> pageLs, List<PdfObj> atOtherLs)
        {
            // The output is built in a MemoryStream and written to DesFile only after the reader
            // and document are closed. The method returns true on every path that completes;
            // failures surface as exceptions.
            PdfReader reader = new PdfReader(srcFile);
            Document doc = new Document();
            MemoryStream fout = new MemoryStream();
            PdfWriter writer = PdfWriter.GetInstance(doc, fout);
            doc.Open();

            PdfContentByte cb = writer.DirectContent;
            // iTextSharp numbers pages from 1, while EditPage numbers them from 0.
            for (int x = 1; x <= reader.NumberOfPages; x++)
            {
                Rectangle pageSize = reader.GetPageSize(x);
                PdfImportedPage page = writer.GetImportedPage(reader, x);

                //数据
                EditPage ep = GetEditPage(pageLs, atOtherLs, x - 1);

                // The page's own rotation is the starting angle, and the EditPage turn is added on
                // top: Around 90 adds 270 and Around 270 adds 90, while other Around values add
                // nothing.
                int rl = reader.GetPageRotation(x);
                //旋转页面
                switch (ep.Around)
                {
                    case 270: rl += 90; break;
                    case 180: rl += 180; break;
                    case 90: rl += 270; break;
                }
                // For example, a rotation of 90 plus Around 90 gives 360, which becomes 0 and
                // falls to the default case.
                rl = rl % 360;
                switch (rl)
                {
                    // The turn is baked into the content by the template's transform matrix, and
                    // for 90 and 270 the output page swaps width and height.
                    case 90:
                        doc.SetPageSize(new iTextSharp.text.Rectangle(0, 0, pageSize.Height, pageSize.Width));
                        doc.NewPage();
                        // Matrix (0, 1, -1, 0) turns the content a quarter turn, and the x offset
                        // of page.Height moves it back into the swapped page.
                        cb.AddTemplate(page, 0, 1, -1, 0, page.Height, 0);
                        break;
                    case 180:
                        doc.SetPageSize(pageSize);
                        doc.NewPage();
                        // Matrix (-1, 0, 0, -1) turns the content half way round, and offsetting
                        // by the full width and height keeps it on the page.
                        cb.AddTemplate(page, -1, 0, 0, -1, page.Width, page.Height);
                        break;
                    case 270:
                        doc.SetPageSize(new iTextSharp.text.Rectangle(0, 0, pageSize.Height, pageSize.Width));
                        doc.NewPage();
                        // Matrix (0, -1, 1, 0) turns the content a quarter turn the other way, and
                        // the y offset of page.Width moves it back into the swapped page.
                        cb.AddTemplate(page, 0, -1, 1, 0, 0, page.Width);                        
                        break;
                    default:
                        doc.SetPageSize(pageSize);
                        doc.NewPage();
                        cb.AddTemplate(page, 1, 0, 0, 1, 0, 0);
                        break;
                }

                // Edits are drawn after the page content, so they lie on top. They are mapped with
                // the size of the page being written, turned for 90 and 270.
                WriteEditePage(doc, cb, doc.PageSize, ep);
            }

            reader.Close();
            doc.Close();

            File.WriteAllBytes(DesFile, fout.ToArray());
            fout.Close();

            return true;
        }

        /// <summary>
        /// 获取每页新转向
        /// </summary>
        /// <param name="srcFile"></param>
        /// <param name="ipage"></param>
        /// <returns></returns>
        public static int CheckRotate(String srcFile,int ipage)
        {
            // Opens the file on every call and returns the stored rotation of 0-based page ipage,
            // which PdfReader reads as page ipage + 1; any EditPage turn is not included.
            PdfReader reader = new PdfReader(srcFile);
            int iR = reader.GetPageRotation(ipage + 1);
            reader.Close();
            return iR;
        }
    }
}
