/*
 * Holds one decision as a Realm record nested in the partial Game class. Realm persists each
 * public auto-property as a field, and the Preserve attributes keep these members from being
 * removed by the linker.
 */
using Realms;
using System;
using System.Collections.Generic;

namespace Pandemic_Leader.Helpers
{
    public partial class Game
    {
        /// <summary>
        /// With AllMembers = true this already covers every member, so each property's own Preserve
        /// attribute only repeats it.
        /// </summary>
        [Preserve(AllMembers = true)]
        public class Decision : RealmObject
        {
            [Preserve]
            public int Index { get; set; }
            [Preserve]
            public int Ministry { get; set; }
            [Preserve]
            public string Title { get; set; }
            /// <summary>
            /// Data_Decision.title_type: 1 marks a template for regional aid requests.
            /// </summary>
            [Preserve]
            public int Title_Type { get; set; }
            [Preserve]
            public string Detail { get; set; }
            [Preserve]
            public int Duration { get; set; }
            [Preserve]
            public int Criteria { get; set; }
            [Preserve]
            public double Progress { get; set; }
            [Preserve]
            public int Chance { get; set; }
            [Preserve]
            public int State { get; set; }
            [Preserve]
            public int Type { get; set; }
            [Preserve]
            public int Stage_Infection { get; set; }
            [Preserve]
            public int Stage_Action { get; set; }
            [Preserve]
            public int Stage_Cure { get; set; }
            /// <summary>
            /// Get-only because Realm supplies this list; callers add or remove entries on it
            /// instead of assigning a new list. Once the object is managed by a realm, such changes
            /// need a write transaction, as do changes to Lockers and UnLockers.
            /// </summary>
            [Preserve]
            public IList<int> Lockers { get; }
            [Preserve]
            public IList<int> UnLockers { get; }
            [Preserve]
            public IList<int> Requirements { get; }
            [Preserve]
            public int Fail_Timer { get; set; }
            [Preserve]
            public int Fail_Current { get; set; }
            [Preserve]
            public int Critical { get; set; }
            [Preserve]
            public string Impact { get; set; }
        }
    }
}
