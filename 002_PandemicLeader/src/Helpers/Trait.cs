/*
 * Declares a Realm-stored trait with an index, title and detail text, integer level, upgrade and
 * impact values, and selected and type flags.
 */
using Realms;
using System;

namespace Pandemic_Leader.Helpers {
    public partial class Game{
        [Preserve(AllMembers = true)]
        public class Trait : RealmObject{
            public int Index { get; set; }
            public string Title { get; set; }
            public string Detail { get; set; }
            public int Level { get; set; }
            public int Upgrade { get; set; }
            public int Impact { get; set; }
            public bool Selected { get; set; }
            public bool Type { get; set; }

            public Trait(){ }
        }
    }
}
