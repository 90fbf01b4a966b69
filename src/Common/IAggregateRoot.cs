namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// <para>Marks an entity as the root of an aggregate, the type that a repository works on.</para>
    /// <para>The source of this marker interface has been inspired from the eShopOnContainers project.</para>
    /// <para>https://github.com/dotnet-architecture/eShopOnContainers</para>
    /// </summary>
    public interface IAggregateRoot
    {
    }
}
