using System;
using System.Windows.Forms;

namespace PdfEditer
{
    /// <summary>
    /// A ListView that tells when it scrolls, so the page list can render the thumbnails that come
    /// into view.
    /// </summary>
    public class ListViewEx : ListView
    {
        private const int WM_HSCROLL = 0x114;
        private const int WM_VSCROLL = 0x115;

        public event EventHandler HScroll;
        public event EventHandler VScroll;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_HSCROLL && HScroll != null) HScroll(this, EventArgs.Empty);
            if (m.Msg == WM_VSCROLL && VScroll != null) VScroll(this, EventArgs.Empty);
        }
    }
}
