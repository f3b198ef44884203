namespace FrmPUB
{
    /// <summary>
    /// The base of the scanning screens (outbound check): a plain FrmBase.
    /// </summary>
    public class FrmExpandBase : FrmBase
    {
    }
}
