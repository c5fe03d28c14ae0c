/*
 * Declares the persisted fields of an event stored by Realm, as one part of a partial class that
 * other parts can extend.
 */
using System.Collections.Generic;
using Realms;

namespace Pandemic_Leader.Helpers
{
	public partial class Game
    {
        public partial class Event : RealmObject
        {
            /// <summary>
            /// Realm list properties take only a getter because Realm supplies the list, so callers
            /// change its contents instead of assigning a new one.
            /// </summary>
            public IList<bool> Activator { get; }
            public int Delay { get; set; }
            public int Initial_Delay { get; set; }
            public string TimeStamp { get; set; }

            // Ministry Stage Trigger
            public IList<int> Stage_Trigger { get; }

            // Impact
            public IList<int> Impact_Type { get; }
            public IList<int> Impact_Value { get; }
            public IList<int> Impact_Stat_Type { get; }
            public IList<int> Impact_Stat_Value { get; }

            // Lock Subsequent Events
            public IList<int> Event_Locker { get; }
            public IList<int> Event_Unlocker { get; }
        }
    }
}
