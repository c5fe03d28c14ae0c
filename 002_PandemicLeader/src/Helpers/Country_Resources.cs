/*
 * Realm-persisted record of one named resource with a boolean State and an int Image, the item
 * type of Country.Resources.
 */
using Realms;

namespace Pandemic_Leader.Helpers
{
    public partial class Game
    {
        [Realms.Preserve(AllMembers = true)]
        public partial class Country_Resources : RealmObject
        {
            [Realms.Preserve]
            public string Name { get; set; }

            [Realms.Preserve]
            public bool State { get; set; }

            [Realms.Preserve]
            public int Image { get; set; }

        }
    }
}
