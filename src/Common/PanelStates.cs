namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// <para>Denotes the current panel state in context of the synchronization.</para>
    /// </summary>
    public enum PanelStates
    {
        /// <summary>
        /// <para>The panel state has not be determined yet.</para>
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// <para>The panel is in sync with its target destination.</para>
        /// </summary>
        InSync = 1,

        /// <summary>
        /// <para>The panel is pending for sync with its target destination.</para>
        /// </summary>
        Pending = 2,

        /// <summary>
        /// Represents the pending deleted panel state.
        /// </summary>
        Deleted = 99
    }
}
