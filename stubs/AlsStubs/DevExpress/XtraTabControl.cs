// Stand-in for the third-party tab control: only its type is used, to pick out tab controls
// among an editor's children.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : Control
    {
    }
}
