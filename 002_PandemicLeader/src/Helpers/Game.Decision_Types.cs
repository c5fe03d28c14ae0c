using System;
using Realms;
using Realms.Weaving;

namespace Pandemic_Leader.Helpers {
    public partial class Game{
        /// <summary>
        /// Values are implicit, so the order of members fixes their integer meaning.
        /// </summary>
        public enum Decision_State{
            Locked,
            Pending,
            Completed,
            Running,
            InProgress,
            Researching
        }

        /// <summary>
        /// Inserting a member shifts the numbers of every member after it.
        /// </summary>
        public enum Decision_Type{
            Single,
            Continuous,
            Repeat,
            Research,
            Trade,
            Instant,
            Assist
        }

        /// <summary>
        /// Positions in Decision.Requirements; MAX is their count.
        /// </summary>
        public enum DecisionRequirementsFactor{
            Cash,
            Income,
            Support,
            Workforce,
            MAX
        }

        /// <summary>
        /// Decision.Critical as an int: 1 marks a critical decision.
        /// </summary>
        public enum DecisionValue{
            False,
            True
        }

    }
}
