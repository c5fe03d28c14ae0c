/*
 * Declares the records that Realm stores for a game, nested in Game. Parameter holds the running
 * counters, variables, selections, votes, the update text and three lists. Stage holds three
 * integers. Setting holds two on/off flags. Each property is a Realm-managed value, so once an
 * object is added to a Realm, its reads and writes go through that Realm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Realms;

namespace Pandemic_Leader.Helpers
{
    public partial class Game
    {
        /// <summary>
        /// Preserve with AllMembers stops the linker from removing the class or its members.
        /// Otherwise properties that only Realm reaches at run time could be trimmed as unused.
        /// </summary>
        [Preserve(AllMembers = true)]
        public class Parameter : RealmObject
        {
            [Preserve]
            public DateTimeOffset DateTime { get; set; }
            [Preserve]
            public int Interval_Counter { get; set; }
            [Preserve]
            public int Hour_Counter { get; set; }
            [Preserve]
            public int Day_Counter { get; set; }
            [Preserve]
            public int Event_Counter { get; set; }
            [Preserve]
            public int Decision_Counter { get; set; }
            [Preserve]
            public int Funding_Counter { get; set; }
            [Preserve]
            public int Meeting_Counter { get; set; }
            [Preserve]
            public int Bonus_Counter { get; set; }
            [Preserve]
            public int Deal_Counter { get; set; }
            [Preserve]
            public int No_Decision_Counter { get; set; }
            [Preserve]
            public int Assist_Counter { get; set; }
            [Preserve]
            public bool Bonus_Indicator { get; set; }
            [Preserve]
            public int Variable_Chance { get; set; }
            [Preserve]
            public int Variable_Trade { get; set; }
            [Preserve]
            public int Variable_Research { get; set; }
            [Preserve]
            public int Selection_Pandemic { get; set; }
            [Preserve]
            public int Selection_Country { get; set; }
            [Preserve]
            public int Selection_Difficulty { get; set; }
            [Preserve]
            public int Vote_Party { get; set; }
            [Preserve]
            public int Vote_Opposition { get; set; }
            [Preserve]
            public string Update { get; set; }
            /// <summary>
            /// These lists have no setter because Realm supplies and manages them. Add or remove
            /// items on the existing list rather than replacing it, and change a managed object's
            /// lists only inside a write transaction.
            /// </summary>
            [Preserve]
            public IList<int> Event_Pool { get; }
            [Preserve]
            public IList<int> Event_Queue { get; }
            [Preserve]
            public IList<bool> Achievement_Tracker { get; }
        }
        [Preserve(AllMembers = true)]
        public class Stage : RealmObject
        {
            /// <summary>
            /// An unmanaged Stage acts as a plain object until it is added to a Realm.
            /// </summary>
            [Preserve]
            public int Infection { get; set; }
            [Preserve]
            public int Action { get; set; }
            [Preserve]
            public int Cure { get; set; }
        }
        [Preserve(AllMembers = true)]
        public partial class Setting : RealmObject
        {
            /// <summary>
            /// Boolean is the System name for bool, so Realm stores it the same way as
            /// Bonus_Indicator.
            /// </summary>
            [Preserve]
            public Boolean Speed { get; set; }
            [Preserve]
            public Boolean SoundFX { get; set; }
        }
    }
}
