namespace Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate
{
    /// <summary>
    /// <para>Denotes a user group of the panel.</para>
    /// <para>NOTE:</para>
    /// <para>This is a value object for panel aggregate.</para>
    /// </summary>
    public class IntrusionUserGroup : IntrusionValueObject
    {
        /// <summary>
        /// Users point to a group by its Id through IntrusionUser.UserGroup.
        /// </summary>
        public IntrusionUserGroup() : base()
        {
        }

        public IntrusionUserGroup(int id, string name) : base(id, name)
        {
        }
    }
}
