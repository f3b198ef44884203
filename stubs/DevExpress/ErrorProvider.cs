// Stand-in for DevExpress (namespace DevExpress.XtraEditors.DXErrorProvider): the screens only name
// the namespace (written from that caller); it holds the error provider component, on the WinForms one.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider
    {
    }
}
