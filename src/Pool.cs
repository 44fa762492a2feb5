/*
 * Holds the editor's shared static state: the main form and controls, the open file, current page,
 * selected object and drawing tool settings. Each setter pushes its change out to the form and
 * controls, so assigning a property is also how the UI is refreshed. Edits are kept per page as
 * EditPage entries in EditPageList, and objects repeated on other pages are also kept in
 * ShowAtOtherList, which seeds every page created later. MainFrm and EditerCtl must be assigned
 * before Init, and SavePDF hands both lists to iTexts together with the open file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using iTextSharp.text.pdf;

namespace PdfEditer
{
    public class Pool
    {
        public static string Info 
        {
            get { return Pool.MainFrm.tslbInfo.Text; }
            set { Pool.MainFrm.tslbInfo.Text = value; }
        }
        public static int PbValue
        {
            get { return Pool.MainFrm.tspbMain.Value; }
            set { Pool.MainFrm.tspbMain.Value = value; }
        }
        /// <summary>
        /// Several setters below write to MainFrm without a null check (CurPageIdx, CurLocation,
        /// CurColor, CurThick, CurFont), so it must be assigned before any of them runs.
        /// </summary>
        public static MainForm MainFrm;
        public static PageListCtl PageLsCtl;
        public static ObjListCtl ObjLsCtl;
        /// <summary>
        /// The CurObj setter calls EditerCtl.UpdPage unchecked, so EditerCtl must be set before a
        /// selection changes, including the one Init causes through CurFile.
        /// </summary>
        public static EditCtl EditerCtl;
        /// <summary>
        /// Centred in both directions by Init; Tools draws every toolbar label with it.
        /// </summary>
        public static StringFormat sfCenter = new StringFormat();
        /// <summary>
        /// Fixed file name of the PDF that a rotation or a save over the open file is written to.
        /// </summary>
        public static string IMG_REG = "PdfEditer.pdf";

        public static UserCtlType CtlType
        {
            get { return Pool._CtlType; }
            set 
            {
                // The value is stored before UpdCtlType runs, so the form reads the new tool.
                Pool._CtlType = value;
                if (Pool.MainFrm != null) Pool.MainFrm.UpdCtlType();
                // The selection is cleared before the defaults below, so CurGdi is null while
                // CurThick and CurColor change. The new defaults then only update the toolbar
                // images and leave the earlier object alone.
                if (Pool.CurObj != null) Pool.CurObj = null;
                // Move and any other tool not listed keep the current colour and thickness.
                switch (value)
                {
                    case UserCtlType.DrawBrush: Pool.CurThick = 20; Pool.CurColor = Color.Black;break;
                    // The rubber gets white at 20 px, where the brush gets black at 20 px.
                    case UserCtlType.DrawRubber: Pool.CurThick = 20; Pool.CurColor = Color.White; break;
                    case UserCtlType.DrawPen:
                    case UserCtlType.DrawLine:
                    case UserCtlType.DrawRect:
                    case UserCtlType.DrawEllipse: Pool.CurThick = 2; Pool.CurColor = Color.Red; break;
                    case UserCtlType.AddText: Pool.CurColor = Color.Black; Pool.CurThick = 1; break;
                }
                if (Pool.EditerCtl != null)
                {
                    Pool.EditerCtl.UpdCursor();
                    Pool.EditerCtl.UpdPage();
                }
            }
        }
        private static UserCtlType _CtlType = UserCtlType.Move;
        /// <summary>
        /// Opening a file resets everything in order. Page edits and repeated objects are dropped,
        /// the renderer closes the old file, and the temp folder is deleted and created again so it
        /// starts empty. The new file is then opened and counted, and the controls reload it last.
        /// </summary>
        public static string CurFile
        {
            get { return Pool._CurFile; }
            set
            {
                Pool.EditPageList.Clear();
                Pool.ShowAtOtherList.Clear();
                PdfRenderer.CloseFile();
                if (Directory.Exists(IOs.TempPath))
                    Directory.Delete(IOs.TempPath, true);
                Directory.CreateDirectory(IOs.TempPath);
                Pool._CurFile = value;
                PdfRenderer.OpenFile(Pool._CurFile);
                // CurPageCount is read before the controls load, because the CurPageIdx setter
                // shows it in the page label.
                Pool.CurPageCount = PdfRenderer.GetPageCount();
                Pool.CurObj = null;
                Pool.CtlType = UserCtlType.Move;
                if (Pool.MainFrm != null) Pool.MainFrm.UpdCtl();
                if (Pool.EditerCtl != null) Pool.EditerCtl.LoadFile(Pool._CurFile);
                if (Pool.PageLsCtl != null) Pool.PageLsCtl.LoadFile(Pool._CurFile);
            }
        }
        private static string _CurFile = "(无)";
        public static int CurPageCount = 0;
        /// <summary>
        /// -1 means no page is shown; CurEditPage and AddObj do nothing while the index is
        /// negative.
        /// </summary>
        public static int CurPageIdx
        {
            get { return Pool._CurPageIdx; }
            set
            {
                // The selection is cleared first, so controls loading the new page see no object
                // from the old one.
                Pool.CurObj = null;
                Pool._CurPageIdx = value;
                if (Pool.EditerCtl != null)
                    Pool.EditerCtl.LoadPage(value);
                if (Pool.ObjLsCtl != null)
                    Pool.ObjLsCtl.LoadPage(value);
                if(Pool.PageLsCtl!=null)
                    Pool.PageLsCtl.SyncSelection();
                // The label is one-based, so index 0 of a 5-page file reads "1/5".
                Pool.MainFrm.tslbPage.Text = value+1 +"/"+ Pool.CurPageCount;
                SizeF sf = PdfRenderer.GetPageSizeF(Pool.CurPageIdx);
                Pool.MainFrm.tslbPageSize.Text = sf.Width+" X "+sf.Height;
            }
        }
        private static int _CurPageIdx = -1;
        public static Point CurLocation
        {
            get { return Pool._CurLocation; }
            set 
            { 
                Pool._CurLocation = value;
                Pool.MainFrm.tslbLocation.Text = value.X+","+ value.Y;
            }
        }
        private static Point _CurLocation;
        /// <summary>
        /// If a drawing object is selected, the colour is also applied to it and the page
        /// repainted. CurThick, CurDash and CurFont behave the same way.
        /// </summary>
        public static Color CurColor
        {
            get { return Pool._CurColor; }
            set
            {
                Pool._CurColor = value;
                Pool.MainFrm.tsbtColor1.Image = Tools.GetColorImg(value);
                if (Pool.CurGdi != null)
                {
                    Pool.CurGdi.Color = value;
                    if (Pool.EditerCtl != null) Pool.EditerCtl.UpdPage();
                }
            }
        }
        private static Color _CurColor = Color.Black;
        public static int CurThick
        {
            get { return Pool._CurThick; }
            set
            {
                Pool._CurThick = value;
                Pool.MainFrm.tsbtThick1.Image = Tools.GetThickImg(value);
                if (Pool.CurGdi != null)
                {
                    Pool.CurGdi.Thick = value;
                    if (Pool.EditerCtl != null) Pool.EditerCtl.UpdPage();
                }
            }
        }
        private static int _CurThick = 1;
        public static DashStyle CurDash
        {
            get { return Pool._CurDash; }
            set
            {
                Pool._CurDash = value;
                if (Pool.CurGdi != null)
                {
                    Pool.CurGdi.Dash = value;
                    if (Pool.EditerCtl != null) Pool.EditerCtl.UpdPage();
                }
            }
        }
        private static DashStyle _CurDash = DashStyle.Solid;
        public static Font CurFont
        {
            get { return Pool._CurFont; }
            set
            {
                Pool._CurFont = value;
                Pool.MainFrm.tsbtFont1.Image = Tools.GetFontImg(value);
                if (Pool.CurGdi != null)
                {
                    Pool.CurGdi.Font = value;
                    if (Pool.EditerCtl != null) Pool.EditerCtl.UpdPage();
                }
            }
        }
        private static Font _CurFont = new Font("宋体", 14);
        public static PdfObj CurObj
        {
            get { return Pool._CurObj; }
            set
            {
                Pool._CurObj = value;
                if (Pool.MainFrm != null) Pool.MainFrm.UpdCtlElmt();
                Pool.EditerCtl.UpdPage();
                if (Pool.ObjLsCtl != null) Pool.ObjLsCtl.UpdSelect();
            }
        }
        private static PdfObj _CurObj = null;
        /// <summary>
        /// Returns null unless the selection is a PdfObj whose PdfType is Gdi.
        /// </summary>
        public static GdiObj CurGdi
        {
            get 
            {
                if (Pool.CurObj != null && Pool.CurObj.PdfType == PdfObjTypes.Gdi)
                {
                    return Pool.CurObj as GdiObj;
                }
                else return null;
            }
        }

        /// <summary>
        /// Alignment is set before CurColor and CurThick, because their setters build toolbar
        /// images that use sfCenter. Setting CtlType to Move applies no defaults, so the tool ends
        /// at black and 2 px. CurFile = null then runs the full file reset.
        /// </summary>
        public static void Init()
        {
            Pool.sfCenter.Alignment = StringAlignment.Center;
            Pool.sfCenter.LineAlignment = StringAlignment.Center;
            Pool.CtlType = UserCtlType.Move;
            Pool.CurColor = Color.Black;
            Pool.CurThick = 2;
            Pool.CurFont = MainFrm.Font;
            Pool.CurFile = null;
        }

        /// <summary>
        /// Finds the page's entry or creates one on first use, so each page number has at most one
        /// entry. A new page copies in every repeated object. For example, an object repeated while
        /// pages 0 and 1 exist still shows on page 4 when it is first opened.
        /// </summary>
        public static EditPage GetEditPage( int num)
        {
            for (int i = 0; i < Pool.EditPageList.Count; i++)
                if (Pool.EditPageList[i].PageNum == num)
                    return Pool.EditPageList[i];
            EditPage ep = new EditPage();
            ep.PageNum = num;
            ep.Objs.AddRange(Pool.ShowAtOtherList);
            Pool.EditPageList.Add(ep);
            return ep;
        }
        /// <summary>
        /// Unlike GetEditPage this never creates an entry; it returns null if the current page has
        /// none yet.
        /// </summary>
        public static EditPage CurEditPage
        {
            get 
            {
                if (Pool.CurPageIdx < 0) return null;
                for (int i = 0; i < Pool.EditPageList.Count; i++)
                    if (Pool.EditPageList[i].PageNum == Pool.CurPageIdx)
                        return Pool.EditPageList[i];
                return null;
            }
        }
        public static List<EditPage> EditPageList = new List<EditPage>();
        public static List<PdfObj> ShowAtOtherList = new List<PdfObj>();

        /// <summary>
        /// CurEditPage only finds existing entries, so GetEditPage must already have run for the
        /// current page.
        /// </summary>
        public static void AddObj(GdiObj obj)
        {
            if (Pool.CurPageIdx < 0) return;
            // Bounds are set before the object is stored and listed.
            obj.InitBounds();
            obj.PageIdx = Pool.CurPageIdx;
            Pool.CurEditPage.Objs.Add(obj);
            if(Pool.ObjLsCtl!=null)Pool.ObjLsCtl.AddObj(obj);
            if(Pool.EditerCtl!=null)Pool.EditerCtl.UpdPageImage();
        }
        /// <summary>
        /// Removes the object from every page, since a repeated object sits in several pages'
        /// lists, and from the repeat list that pages opened later take their objects from.
        /// </summary>
        public static void DelObj(PdfObj obj)
        {
            // The selection is cleared first, so the refresh in the CurObj setter no longer sees
            // the object.
            if (Pool.CurObj == obj) Pool.CurObj = null;
            Pool.ShowAtOtherList.Remove(obj);
            for (int i = 0; i < Pool.EditPageList.Count; i++)
                Pool.EditPageList[i].Objs.Remove(obj);
            if(Pool.ObjLsCtl!=null)Pool.ObjLsCtl.DelObj(obj);
        }
        public static void AddToOtherPage(PdfObj obj)
        {
            // Pages created later pick the object up from this list in GetEditPage.
            Pool.ShowAtOtherList.Add(obj);
            for (int i = 0; i < Pool.EditPageList.Count; i++)
                if (!Pool.EditPageList[i].Objs.Contains(obj))                    
                    Pool.EditPageList[i].Objs.Add(obj);
            obj.ShowAtOtherPage = true;
            Pool.MainFrm.UpdCtlElmt();
        }
        public static void DelFromOtherPage(PdfObj obj)
        {
            Pool.ShowAtOtherList.Remove(obj);
            // Only the owning page, PageIdx, keeps the object. For example, an object from page 2
            // stays there but leaves page 5.
            for (int i = 0; i < Pool.EditPageList.Count; i++)
                if (Pool.EditPageList[i].PageNum != obj.PageIdx
                    && Pool.EditPageList[i].Objs.Contains(obj))
                    Pool.EditPageList[i].Objs.Remove(obj);
            obj.ShowAtOtherPage = false;
            Pool.MainFrm.UpdCtlElmt();
            if (Pool.ObjLsCtl != null) Pool.ObjLsCtl.LoadPage(Pool.CurPageIdx);
            // If the object was selected while another page is shown, it is no longer on that
            // page, so the selection is dropped.
            if (Pool.CurObj == obj && obj.PageIdx!=Pool.CurPageIdx) Pool.CurObj = null;
        }

        public static bool SavePDF(string file)
        {
            // Returns whatever iTexts.SaveFile reports.
            return iTexts.SaveFile(Pool.CurFile, file, Pool.EditPageList, Pool.ShowAtOtherList);
        }
    }
}
