// Stand-in for the DevExpress editors (XtraEditors, Utils) that EMRHisCustom uses, on plain WinForms controls.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
    }
}
