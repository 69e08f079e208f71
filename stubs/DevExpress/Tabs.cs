// Stand-in for the DevExpress library (see README): tab control and tab pages (DevExpress.XtraTab) over the WinForms TabControl.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>A tab control whose pages are XtraTabPage.</summary>
    public class XtraTabControl : TabControl
    {
    }

    public class XtraTabPage : TabPage
    {
    }
}
