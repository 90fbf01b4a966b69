using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// <para>Represents the interface for the panel enabled service.</para>
    /// </summary>
    public interface IPanelsEnabledService
    {
        /// <summary>
        /// <para>Gets all enabled panel by ids.</para>
        /// </summary>
        /// <returns>The list of enabled panels guid.</returns>
        Task<IEnumerable<System.Guid>> GetAllAsync();
    }
}
