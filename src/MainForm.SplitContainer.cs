/*
 * Fields for the split layout: scMain holds pnEditer and scLeft, and scLeft stacks pnPages above
 * pnObjs.
 */
using System.Windows.Forms;

namespace PdfEditer
{
    public partial class MainForm
    {

        private SplitContainer scMain;
        private SplitContainer scLeft;

        private Panel pnLeft;
        private Panel pnPages;
        private Panel pnEditer;
        private Panel pnObjs;

    }

}
