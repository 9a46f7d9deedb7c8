// Stand-in for the commercial DevComponents DotNetBar suite: the enums the program's designers and
// message boxes use.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eTaskDialogIcon { None, Information, Warning, Error, DialogWarning, Question }
    public enum eTaskDialogButton { None = 0, Ok = 1, OK = 1, Yes = 2, No = 4, Cancel = 8 }
    public enum eDotNetBarStyle { Office2007, StyleManagerControlled }
    public enum eCornerType { Square, Rounded }
    public enum eButtonColor { Office2007WithBackground, OrangeWithBackground }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eBorderType { None, SingleLine }
    public enum eDockSide { None, Document }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eItemAlignment { Near, Center, Far }
    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }
    public enum eTabStripAlignment { Top, Bottom }
    public enum eSuperTabStyle { Office2007, WinMediaPlayer12 }

    /// <summary>Each value is the Keys combination that fires it.</summary>
    public enum eShortcut
    {
        None = 0,
        F2 = (int)Keys.F2,
        F5 = (int)Keys.F5,
        CtrlA = (int)(Keys.Control | Keys.A),
        CtrlE = (int)(Keys.Control | Keys.E),
        CtrlL = (int)(Keys.Control | Keys.L),
        CtrlO = (int)(Keys.Control | Keys.O),
        CtrlT = (int)(Keys.Control | Keys.T)
    }
}
