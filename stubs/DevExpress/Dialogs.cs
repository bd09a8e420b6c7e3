// Stand-in for the DevExpress members the dialogs (language choice, terms, splash) need beyond
// the other files: the SVG box takes a transparent background, as the splash sets it.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public partial class SvgImageBox
    {
        public SvgImageBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
