/*
 * Defines Realm-persisted records nested in Game: a pandemic's numeric parameters, objectives,
 * selectable choices and per-pandemic or per-country characteristic entries. The classes hold no
 * object links to each other; records tied to a pandemic or country carry that as plain integer
 * fields, so lookups have to filter on those values.
 */
using Realms;

namespace Pandemic_Leader.Helpers
{
    public partial class Game
    {
        public partial class Pandemic : RealmObject
        {
            public double Hidden_Transmission_Rate { get; set; }

            public double Transmission_Rate { get; set; }

            public double Mortality_Rate { get; set; }

            public double Recovery_Rate { get; set; }

            public double Detection_Rate { get; set; }

            /// <summary>
            /// Unlike the other rates this one is an integer, so fractional values cannot be
            /// stored.
            /// </summary>
            public int Mutation_Rate { get; set; }

            public double Susceptible_Population { get; set; }
        }

        public class Objective : RealmObject
        {
            /// <summary>
            /// Index has no primary-key attribute, so Realm does not enforce that it is unique.
            /// </summary>
            public int Index { get; set; }

            public string Title { get; set; }

            public string Detail { get; set; }

            public bool Mandatory { get; set; }

            /// <summary>
            /// Data.objective_type: failing a 0 loses the game, failing a 1 fails every 2.
            /// </summary>
            public int Type { get; set; }

            public int State { get; set; }

            public int Value { get; set; }
        }

        public class Selection : RealmObject
        {
            public int Type { get; set; }

            /// <summary>
            /// An integer value, not a reference to the nested Pandemic class, so Realm keeps no
            /// relationship here.
            /// </summary>
            public int Pandemic { get; set; }

            public int Country { get; set; }

            public string Title { get; set; }

            public string Detail { get; set; }

            public int Image { get; set; }

            public bool IsSelected { get; set; }
        }

        public class Pandemic_Chars : RealmObject
        {
            public int Pandemic { get; set; }

            public string Title { get; set; }

            public int State { get; set; }
        }

        public class Country_Chars : RealmObject
        {
            public int Pandemic { get; set; }

            public int Country { get; set; }

            public string Title { get; set; }

            public int State { get; set; }
        }

        public partial class Country_Objectives : RealmObject
        {
            public int Pandemic { get; set; }
        }
    }
}
