/*
 * Mirrors the current page's Gdi marks as rows whose Tag holds the mark itself, and keeps the row
 * selection and Pool.CurObj in step both ways: UpdSelect pushes Pool.CurObj into the list, and a
 * user's choice pushes it back. LoadPage rebuilds the list from Pool, while AddObj and DelObj
 * change single rows as marks come and go.
 */
using System;
using System.Windows.Forms;

namespace PdfEditer
{
    /// <summary>
    /// The 编辑对象 panel: lists the current page's marks by description; choosing a row selects
    /// the mark.
    /// </summary>
    public class ObjListCtl : UserControl
    {
        private ListView lvList;
        private ColumnHeader columnHeader1;

        /// <summary>
        /// Cleared while the selection is set from code, so SelectedIndexChanged does not write
        /// Pool.CurObj back.
        /// </summary>
        private bool UsrCtl = true;

        public ObjListCtl()
        {
            InitializeComponent();
        }

        public void LoadPage(int pageIdx)
        {
            lvList.Items.Clear();
            // A negative index, such as when no document is open, leaves the list empty.
            if (pageIdx < 0) return;
            EditPage ep = Pool.GetEditPage(pageIdx);
            for (int i = 0; i < ep.Objs.Count; i++)
                if (ep.Objs[i].PdfType == PdfObjTypes.Gdi)
                    AddObj(ep.Objs[i] as GdiObj);
        }

        public void AddObj(GdiObj obj)
        {
            ListViewItem li = new ListViewItem(obj.GetDesctript());
            li.Tag = obj;
            lvList.Items.Add(li);
        }

        public void DelObj(PdfObj obj)
        {
            // Walking backward keeps RemoveAt from skipping a row, and every row whose Tag is obj
            // by reference is removed.
            for (int i = lvList.Items.Count - 1; i >= 0; i--)
                if (lvList.Items[i].Tag == obj) lvList.Items.RemoveAt(i);
        }

        public void UpdSelect()
        {
            UsrCtl = false;
            lvList.SelectedItems.Clear();
            for (int i = 0; i < lvList.Items.Count; i++)
                if (lvList.Items[i].Tag == Pool.CurObj) lvList.Items[i].Selected = true;
            UsrCtl = true;
        }

        /// <summary>
        /// With no mark selected, selects the page's last mark, so 清除元素 removes the newest.
        /// </summary>
        public void MoveLast()
        {
            if (Pool.CurObj == null && lvList.Items.Count > 0)
                Pool.CurObj = lvList.Items[lvList.Items.Count - 1].Tag as PdfObj;
        }

        private void lvList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UsrCtl && lvList.SelectedItems.Count > 0)
                Pool.CurObj = lvList.SelectedItems[0].Tag as PdfObj;
        }

        private void InitializeComponent()
        {
            this.lvList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvList
            // 
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.HideSelection = false;
            this.lvList.MultiSelect = false;
            this.lvList.Name = "lvList";
            this.lvList.TabIndex = 0;
            this.lvList.View = System.Windows.Forms.View.Details;
            this.lvList.SelectedIndexChanged += new System.EventHandler(this.lvList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编辑对象";
            this.columnHeader1.Width = 400;
            // 
            // ObjListCtl
            // 
            this.Controls.Add(this.lvList);
            this.Name = "ObjListCtl";
            this.Size = new System.Drawing.Size(260, 160);
            this.ResumeLayout(false);
        }
    }
}
