namespace HK.BillControl
{
    /// <summary>
    /// The bill controls of the larger product live in this namespace. The screens here use none
    /// of them (PickBillManage only names the namespace in a using), so it holds just this
    /// marker, which keeps the namespace in being.
    /// </summary>
    internal static class BillControlNamespace
    {
    }
}
