// Stand-in for DevExpress (namespace DevExpress.XtraEditors.DXErrorProvider): the screens only name
// the namespace; this holds the error provider component it is known for, on the WinForms one.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider
    {
    }
}
