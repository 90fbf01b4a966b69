using System.Collections.Generic;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// Represents contract of services that gives away the configuration-specific data.
    /// </summary>
    public interface IPanelCapabilitiesProvider
    {
        /// <summary>
        /// Gets all capabilities.
        /// </summary>
        IReadOnlyList<PanelCapabilities> GetAll();

        /// <summary>
        /// Gets panel capabilities <see cref="PanelCapabilities"/> for the specified <paramref name="typeName"/>.
        /// </summary>
        /// <param name="typeName">The type name to obtain capabilities for.</param>
        PanelCapabilities
            GetPanelCapabilities(string typeName);
    }
}
