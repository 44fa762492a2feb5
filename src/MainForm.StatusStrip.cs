/*
 * Status strip fields; the progress bar and its four labels are public and so reachable from other
 * classes.
 */
using System.Windows.Forms;

namespace PdfEditer
{
    public partial class MainForm
    {

        private StatusStrip ssMain;
        public ToolStripProgressBar tspbMain;
        
        public ToolStripStatusLabel tslbInfo;
        public ToolStripStatusLabel tslbPage;
        public ToolStripStatusLabel tslbLocation;
        public ToolStripStatusLabel tslbPageSize;

    }
}
