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
        }
    }
}
