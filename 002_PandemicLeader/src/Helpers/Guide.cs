/*
 * Plain guide entry pairing an integer type and image with detail text, and not derived from
 * RealmObject.
 */
using System;

namespace Pandemic_Leader.Helpers {
    public partial class Game{
        public class Guide{
            public int Type { get; set; }
            public string Detail { get; set; }
            public int Image { get; set; }
        }
    }
}
