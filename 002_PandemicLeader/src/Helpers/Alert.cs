/*
 * Declares a Realm-stored alert record that holds an integer type, an on/off state, and title and
 * action text.
 */
using Realms;
using System;

namespace Pandemic_Leader.Helpers {
    public partial class Game{
        [Preserve(AllMembers = true)]
        public class Alert : RealmObject{
            public int Type { get; set; }
            public bool State { get; set; }
            public string Title { get; set; }
            public string Action { get; set; }

            public Alert(){ }
        }
    }
}
