/*
 * Defines a Realm-persisted ministry record whose auto-properties are stored as columns, with
 * Preserve keeping all members through linking.
 */
using Realms;

namespace Pandemic_Leader.Helpers
{
	public partial class Game
    {
        // Ministry table.
        [Preserve(AllMembers = true)]
        public class Ministry : RealmObject
        {
            /// <summary>
            /// The ministry's position in the list.
            /// </summary>
            public int Index { get; set; }
            // Human Resource Profile
            public string Full_Name { get; set; }
            public string Name { get; set; }
            public int Image { get; set; }
            public string Detail { get; set; }

            // Stats
            public int Activity { get; set; }
            public int Meeting { get; set; }
            public int Support { get; set; }

            /// <summary>
            /// These are plain booleans, so both are false on a newly constructed record until they
            /// are set.
            /// </summary>
            public bool Assist { get; set; }
            public bool Trade { get; set; }
        }
    }
}
