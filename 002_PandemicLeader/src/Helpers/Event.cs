using Realms;
using System;

namespace Pandemic_Leader.Helpers
{
    public partial class Game
    {
        [Preserve(AllMembers = true)]
        public partial class Event : RealmObject
        {
            [Preserve]
            public int Index { get; set; }
            [Preserve]
            public string Title { get; set; }
            [Preserve]
            public string Detail { get; set; }
            [Preserve]
            public int Ministry { get; set; }
            /// <summary>
            /// Stored beside Ministry so the name is saved with the event rather than looked up
            /// again.
            /// </summary>
            [Preserve]
            public string Ministry_Name { get; set; }
            [Preserve]
            public int State { get; set; }
            [Preserve]
            public int Stage_Infection { get; set; }
            [Preserve]
            public int Stage_Action { get; set; }
            [Preserve]
            public int Stage_Cure { get; set; }
            [Preserve]
            public int Activator_Type { get; set; }
            [Preserve]
            public int Activator_Value { get; set; }
            /// <summary>
            /// Data_Event.event_type: 1 activator-driven, 3 random at difficulty 2, 0 otherwise.
            /// </summary>
            [Preserve]
            public int Type { get; set; }
            /// <summary>
            /// Game time the event was shown, set with TimeStamp; the event list sorts by it.
            /// </summary>
            [Preserve]
            public DateTimeOffset DateTime { get; set; }
            /// <summary>
            /// Not stored; follows State: only a Shown event is still open in the event list.
            /// </summary>
            public bool Completed => State != (int)Event_State.Shown;
        }
    }
}
