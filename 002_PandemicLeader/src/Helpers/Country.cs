/*
 * Realm-persisted model of a country, nested in Game, holding population, cash, income, workforce,
 * support and popularity values plus to-many lists of states, stats and resources. Realm maps each
 * public auto-property to a stored field, and the Preserve attributes stop a linker from stripping
 * these members.
 */
using Realms;
using System.Collections.Generic;

namespace Pandemic_Leader.Helpers
{
    public partial class Game
    {
        [Realms.Preserve(AllMembers = true)]
        public partial class Country : RealmObject
        {
            /// <summary>
            /// Realm needs a parameterless constructor to build objects it reads back from the
            /// database.
            /// </summary>
            [Preserve]
            public Country() { }

            [Realms.Preserve]
            public string Name { get; set; }

            [Realms.Preserve]
            public string Leader { get; set; }

            [Realms.Preserve]
            public int Flag_Image { get; set; }

            [Realms.Preserve]
            public int Note_Image { get; set; }

            [Realms.Preserve]
            public int Population { get; set; }

            [Realms.Preserve]
            public double Cash { get; set; }

            [Realms.Preserve]
            public double Income { get; set; }

            [Realms.Preserve]
            public double Initial_Cash { get; set; }

            [Realms.Preserve]
            public double Initial_Income { get; set; }

            [Realms.Preserve]
            public int Initial_WorkForce { get; set; }

            [Realms.Preserve]
            public int WorkForce { get; set; }

            [Realms.Preserve]
            public int Min_Support { get; set; }

            [Realms.Preserve]
            public double Popularity { get; set; }

            /// <summary>
            /// Getter-only as Realm requires for lists: Realm supplies the instance, so callers add
            /// or remove items rather than assign, inside a write transaction once the object is
            /// managed.
            /// </summary>
            [Realms.Preserve]
            public IList<State> States { get; }

            [Realms.Preserve]
            public IList<Country_Stat> Stats { get; }

            [Realms.Preserve]
            public IList<Country_Resources> Resources { get; }

        }
    }
}
