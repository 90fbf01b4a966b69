using System.Threading.Tasks;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    ///<para> Represents interface for panel configuration pending state service.</para>
    /// </summary>
    public interface IPanelStateService
    {
        /// <summary>
        /// Sets the panel state.
        /// </summary>
        /// <param name="panelId">The panel id.</param>
        /// <param name="panelState">The panel state.</param>
        /// <returns>Task.</returns>
        Task SetPanelStateAsync(System.Guid panelId,
            PanelStates panelState);

        /// <summary>
        /// Gets the panel state.
        /// </summary>
        /// <param name="panelId">The panel id.</param>
        /// <returns>Task&lt;PanelStates&gt;.</returns>
        Task<PanelStates> GetPanelStateAsync(System.Guid panelId);
    }
}
