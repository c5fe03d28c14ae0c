/*
 * Realm-persisted record of one country statistic, the item type of Country.Stats, pairing a
 * current Value with a Default_Value alongside Type, Stage, text fields and an Improved flag.
 */
using Realms;
using System;

namespace Pandemic_Leader.Helpers
{
    public partial class Game
    {
        [Realms.Preserve(AllMembers = true)]
        public partial class Country_Stat : RealmObject
        {
            /// <summary>
            /// Parameterless constructor Realm uses when reading records back.
            /// </summary>
            [Preserve]
            public Country_Stat() { }

            [Realms.Preserve]
            public int Type { get; set; }

            [Realms.Preserve]
            public int Stage { get; set; }

            [Realms.Preserve]
            public string Title { get; set; }

            [Realms.Preserve]
            public string Detail { get; set; }

            [Realms.Preserve]
            public int Value { get; set; }

            [Realms.Preserve]
            public int Default_Value { get; set; }

            /// <summary>
            /// Low and High are free text; nothing in this class ties them to Value.
            /// </summary>
            [Realms.Preserve]
            public string Low { get; set; }

            [Realms.Preserve]
            public string High { get; set; }

            [Realms.Preserve]
            public bool Improved { get; set; }

        }
    }
}
