/*
 * Defines the objects that Realm stores for a game: resource figures, a state with its population,
 * infection and income values, the actions and requirements attached to a state, and a pandemic
 * with its counts and number series. Each class derives from RealmObject and has a public
 * parameterless constructor, so Realm can persist and reload it. States own their actions and
 * requirements through lists, and a pandemic keeps three lists of doubles beside single totals.
 */
using System;
using System.Collections.Generic;
using Realms;

namespace Pandemic_Leader.Helpers
{
    public partial class Game
    {
        public partial class Country_Resources : RealmObject
        {
            /// <summary>
            /// Preserve keeps this member from being stripped by the linker, so Realm can still
            /// reach it by reflection.
            /// </summary>
            [Preserve]
            public int Type { get; set; } = 0;
            [Preserve]
            public int Usage { get; set; } = 0;
            [Preserve]
            public int Production { get; set; } = 0;
            /// <summary>
            /// Realm builds instances through this empty constructor when it reads stored objects.
            /// </summary>
            [Preserve]
            public Country_Resources() { }
        }
        public class State : RealmObject
        {
            [Preserve]
            public string Name { get; set; }
            [Preserve]
            public int Population { get; set; } = 0;
            [Preserve]
            public int Infectivity { get; set; } = 0;
            /// <summary>
            /// Unlike Population, Infected is a double, so it can hold fractional values.
            /// </summary>
            [Preserve]
            public double Infected { get; set; } = 0;
            [Preserve]
            public int Stage_Infection { get; set; } = 0;
            [Preserve]
            public int Income { get; set; } = 0;
            /// <summary>
            /// Realm manages this get-only list, so callers add or remove items rather than assign
            /// a new list.
            /// </summary>
            [Preserve]
            public IList<State_Action> Actions { get; }
            [Preserve]
            public IList<State_Requirement> Requirements { get; }
            [Preserve]
            public State() { }
        }
        public class State_Action : RealmObject
        {
            [Preserve]
            public int Type { get; set; } = 0;
            [Preserve]
            public string Name { get; set; }
            [Preserve]
            public bool Active { get; set; } = false;
            [Preserve]
            public bool Approval { get; set; } = false;
            [Preserve]
            public State_Action() { }
        }
        public class State_Requirement : RealmObject
        {
            [Preserve]
            public int Type { get; set; } = 0;
            [Preserve]
            public int Progress { get; set; } = 0;
            [Preserve]
            public int Decision { get; set; } = 0;
            [Preserve]
            public int Ministry { get; set; } = 0;
            [Preserve]
            public State_Requirement() { }
        }
        public partial class Pandemic : RealmObject
        {
            [Preserve]
            public string Name { get; set; }
            [Preserve]
            public int Image { get; set; } = 0;
            [Preserve]
            public string Detail { get; set; } = "";
            [Preserve]
            public int Healthy { get; set; } = 0;
            [Preserve]
            public int Total_Infected { get; set; } = 0;
            /// <summary>
            /// These double lists are stored as Realm lists of primitives and, like Actions, can
            /// only be changed in place.
            /// </summary>
            [Preserve]
            public IList<double> Active_Infected { get; }
            [Preserve]
            public double Removed { get; set; } = 0;
            [Preserve]
            public IList<double> Dead { get; }
            [Preserve]
            public IList<double> Recovered { get; }
            [Preserve]
            public int Vaccinated { get; set; } = 0;
            [Preserve]
            public int Vaccination { get; set; } = 0;
        }
    }
}
