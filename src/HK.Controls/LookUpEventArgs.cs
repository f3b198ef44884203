using System;

namespace HK.Controls
{
    /// <summary>
    /// Passed to LookUpClose when the user has closed a lookup with a choice.
    /// </summary>
    public class LookUpEventArgs : EventArgs
    {
    }
}
