/*
 * Defines a Realm-stored achievement record made of integer and flag fields, plus a four-value
 * state enum whose members carry explicit numbers.
 */
using System;
using Realms;

namespace Pandemic_Leader.Helpers {
    public partial class Game{
        /// <summary>
        /// The explicit values 0 to 3 keep each stored integer's meaning the same even if members
        /// are reordered.
        /// </summary>
        public enum Achievement_State{
            Locked = 0,
            Hidden = 1,
            Shown = 2,
            Completed = 3
        }

        public partial class Achievement : RealmObject{
            public int Difficulty { get; set; }
            public int Reward { get; set; }

            public int Requirement { get; set; }
            public int Type { get; set; }

            public int Show { get; set; }
            public int State { get; set; }
            public bool IsComplete { get; set; }
            public int Counter { get; set; }
            public bool IsEnabled { get; set; }

            public Achievement(){ }
        }
    }
}
