namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// <para>The source of this repository interface has been inspired from the eShopOnContainers project.</para>
    /// <para>https://github.com/dotnet-architecture/eShopOnContainers</para>
    /// </summary>
    /// <typeparam name="T">The type of aggregate that this repository is working on.</typeparam>
    public interface IRepository<T> where T : IAggregateRoot
    {
        /// <summary>
        /// Gets the unit of work.
        /// </summary>
        IUnitOfWork UnitOfWork { get; }
    }
}
