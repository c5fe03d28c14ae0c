/*
 * Declares a Realm-stored unlock record keyed by index and type, naming a pandemic, country and
 * difficulty as integers, with locked, shown and enabled flags and an integer requirement.
 */
using Realms;
using System;

namespace Pandemic_Leader.Helpers {
    public partial class Game{
        [Preserve(AllMembers = true)]
        public class Unlocker : RealmObject{
            public int Index { get; set; }
            public int Type { get; set; }

            public int Pandemic { get; set; }
            public int Country { get; set; }
            public int Difficulty { get; set; }

            public bool IsLocked { get; set; }
            public bool IsShown { get; set; }
            public bool IsEnabled { get; set; }

            public int Requirement { get; set; }

            /// <summary>
            /// Realm needs a public parameterless constructor to create objects when reading them
            /// back.
            /// </summary>
            public Unlocker(){ }
        }
    }
}
