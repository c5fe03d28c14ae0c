using Realms;

namespace Pandemic_Leader.Helpers {
    public partial class Game{
        // Determines the state of the event
        // Locked: The event is no longer usable
        // Inactive: The event is not being shown to the player
        // Active: The event is executing and being shown to the player
        // Queued: The event has executed and is awaiting to be displayed to the player
        // Shown: The event has shown and does not need to be shown in subsequent attempts
        public enum Event_State{
            /// <summary>
            /// Members carry no explicit values, so each one's number is its position; inserting or
            /// reordering members changes the meaning of any stored integer.
            /// </summary>
            Locked,
            Inactive,
            Active,
            Queued,
            Shown
        }

    }
}
