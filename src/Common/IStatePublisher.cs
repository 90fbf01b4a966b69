using System.Threading.Tasks;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// Represents state publisher.
    /// </summary>
    public interface IStatePublisher
    {
        /// <summary>
        /// Publishes the <see cref="StateChangedEvent"/> it.
        /// </summary>
        /// <param name="stateChangedEvent">
        /// <para>The source and its state [set of key-value pair] that has been changed.</para>
        /// </param>
        Task PublishAsync(StateChangedEvent stateChangedEvent);
    }
}
