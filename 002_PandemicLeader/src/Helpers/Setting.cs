/*
 * Realm-persisted audio preferences: Music and Voice toggles and an int Volume, with no range
 * enforced in this class.
 */
using Realms;

namespace Pandemic_Leader.Helpers
{
    public partial class Game
    {
        public partial class Setting : RealmObject
        {
            [Preserve]
            public Setting() { }

            [Realms.Preserve]
            public bool Music { get; set; }

            [Realms.Preserve]
            public bool Voice { get; set; }

            [Realms.Preserve]
            public int Volume { get; set; }
        }
    }
}
