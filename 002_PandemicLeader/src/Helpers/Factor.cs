/*
 * Defines a Realm-persisted factor record in which each public auto-property is stored as a
 * column, and the Preserve attribute keeps every member from being stripped by the linker.
 */
using Realms;

namespace Pandemic_Leader.Helpers
{
	public partial class Game
    {
        // Factor table.
        [Preserve(AllMembers = true)]
        public class Factor : RealmObject
        {
            public int Image { get; set; }
            public string Title { get; set; }
            public string Detail { get; set; }
            public int Value { get; set; }
            public bool Maxed { get; set; }

            public double Detection { get; set; }
            public double Transmission { get; set; }
            public double Mortality { get; set; }

        }
    }

}
