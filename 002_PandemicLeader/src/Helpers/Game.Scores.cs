/*
 * Declares the records the game keeps in a Realm database: objectives per country and difficulty,
 * high scores, tutorial steps, a tracker of running counters and achievements. A plain Leader pair
 * carries a player and score for a leaderboard. Each RealmObject subclass has its public
 * auto-properties persisted as columns. The Preserve attributes keep those members from being
 * removed by the linker.
 */
using Android.Content;
using Realms;
using System;
using System.Linq;

namespace Pandemic_Leader.Helpers
{
    public partial class Game
    {
        /// <summary>
        /// Objectives from Realm
        /// </summary>

        [Preserve(AllMembers = true)]
        public partial class Country_Objectives : RealmObject
        {
            /// <summary>
            /// Country and Difficulty are plain ints with no key attribute, so Realm itself does
            /// not stop several objectives from sharing the same pair.
            /// </summary>
            [Preserve]
            public int Country { get; set; }
            [Preserve]
            public int Difficulty { get; set; }
            [Preserve]
            public string Title { get; set; }
            [Preserve]
            public string Detail { get; set; }
            [Preserve]
            public bool Mandatory { get; set; }
        }

        /// <summary>
        /// High Score from Realm
        /// </summary>
        [Preserve(AllMembers = true)]
        public class HighScore : RealmObject
        {
            [Preserve]
            public string Player { get; set; }
            [Preserve]
            public int Pandemic { get; set; }
            /// <summary>
            /// Country and Difficulty use the same int types and names as in Country_Objectives, so
            /// a score and its objectives can be matched by equal values.
            /// </summary>
            [Preserve]
            public int Country { get; set; } 
            [Preserve]
            public int Difficulty { get; set; }
            [Preserve]
            public int Score { get; set; }
            [Preserve]
            public string Rank { get; set; }
            /// <summary>
            /// DateTimeOffset keeps the offset alongside the instant, so scores recorded in
            /// different time zones still compare by actual time.
            /// </summary>
            [Preserve]
            public DateTimeOffset TimeStamp { get; set; }
        }

        /// <summary>
        /// Leader board package
        /// </summary>

        public class Leader
        {
            /// <summary>
            /// Leader does not derive from RealmObject and has no Preserve attributes, so Realm
            /// does not manage instances of it.
            /// </summary>
            public string Player { get; set; }
            public int Score { get; set; }
        }

        /// <summary>
        /// Tutorial from Realm
        /// </summary>

        [Preserve(AllMembers = true)]
        public class Tutorial : RealmObject
        {
            /// <summary>
            /// Index carries no PrimaryKey attribute, so nothing here prevents two tutorial rows
            /// with the same Index.
            /// </summary>
            [Preserve]
            public int Index { get; set; }
            [Preserve]
            public bool Shown { get; set; }
            [Preserve]
            public string Detail { get; set; }
            /// <summary>
            /// Data.tutorial_code, the step's name (e.g. "Country_01").
            /// </summary>
            [Preserve]
            public string Code { get; set; }
        }

        /// <summary>
        /// Tracker from Realm
        /// </summary>
        [Preserve(AllMembers = true)]
        public class Tracker : RealmObject
        {
            /// <summary>
            /// Tracker declares no primary key, so Realm does not limit it to a single row.
            /// </summary>
            [Preserve]
            public int Points { get; set; }
            [Preserve]
            public int Meetings { get; set; }
            [Preserve]
            public int Bonuses { get; set; }
            [Preserve]
            public int Days { get; set; }
            [Preserve]
            public int Objectives { get; set; }
            [Preserve]
            public int International_Deals { get; set; }
            [Preserve]
            public int State_Assists { get; set; }
            [Preserve]
            public int A_Ranks { get; set; }
            [Preserve]
            public int S_Ranks { get; set; }
            [Preserve]
            public int Trait_Unlock { get; set; }
        }

        /// <summary>
        /// Achievement table from Realm
        /// </summary>

        [Preserve(AllMembers = true)]
        public partial class Achievement : RealmObject
        {
            /// <summary>
            /// As the primary key, Index allows one Achievement per value, and MapTo fixes the
            /// stored column name as "Index" even if the property is renamed.
            /// </summary>
            [PrimaryKey]
            [MapTo("Index")]
            [Preserve]
            public int Index { get; set; }
            [Preserve]
            public string Title { get; set; }
            [Preserve]
            public string Detail { get; set; }
            [Preserve]
            public int Pandemic { get; set; }
            [Preserve]
            public int Country { get; set; }
        }
    }
}
