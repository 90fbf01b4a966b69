using System;
using System.Collections.Generic;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// Represents state changed event.
    /// </summary>
    public class StateChangedEvent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StateChangedEvent"/> class.
        /// </summary>
        /// <param name="sourceId">
        /// <para>The id of the source [for which states is being set]. @see <see cref="SourceId"/>.</para>
        /// </param>
        /// <param name="sourceDivisionId">
        /// <para>The source division id represents the parent source division hierarchy [in which source resides]. @see <see cref="SourceDivisionId"/>.
        /// </para>
        /// </param>
        /// <param name="states">
        /// <para>The states key-value pairs. @see <see cref="States"/></para>
        /// </param>
        public StateChangedEvent(string sourceId, string sourceDivisionId, IDictionary<string, string> states)
        {
            // A null or empty states dictionary throws before the ids are checked, so it takes
            // priority when several arguments are bad.
            if (states is null || states.Count == 0)
            {
                // nameof(states) is passed as the message, not as the parameter name.
                throw new ArgumentException(nameof(states));
            }

            // Empty strings pass these checks; only null is rejected.
            SourceId = sourceId ?? throw new ArgumentNullException(nameof(sourceId));
            SourceDivisionId = sourceDivisionId ?? throw new ArgumentNullException(nameof(sourceDivisionId));
            // The fallback never applies, because null states has already thrown above.
            States = states ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// <para>Represents the source id of the element whose state has been changed.</para>
        /// </summary>
        public string SourceId { get; }

        /// <summary>
        /// Represents the parent source division hierarchy from Plant till respective source[id. In this case
        /// its <see cref="SourceId"/>.
        /// </summary>
        public string SourceDivisionId { get; }

        /// <summary>
        /// <para>The property contains a key-value pair set,
        /// where a key is state id and respective property value [i.e. state value] is value of the dictionary item.
        /// </para>
        /// </summary>
        /// <example>
        /// <para>
        /// Let's say the source is a camera whose alarm state has been set to on ["AlarmsOn" state has been set], while
        /// motion detection and recording on state ["RecordingOn"] are off for that camera. So the necessary items
        /// would be passed as a key-value [where state id is a key, and state value is a value in dictionary list]. The
        /// state name would be then "AlarmsOn:true,RecordingOn:false".
        /// </para>
        /// </example>
        public IDictionary<string, string> States { get; }
    }
}
