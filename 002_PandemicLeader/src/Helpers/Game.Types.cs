namespace Pandemic_Leader.Helpers {
    public partial class Game{
        public enum Objective_State{
            Pending,
            Failed,
            Completed
        }

        /// <summary>
        /// Index into the mandatory/optional label array.
        /// </summary>
        public enum DifficultyRequirementType{
            Mandatory,
            Optative
        }

        /// <summary>
        /// Ministry.Meeting: 0 while no meeting is called.
        /// </summary>
        public enum MinistryMeetingAvailability{
            Closed
        }

        // Determines the category of stat being defined
        // Popularity: Popularity of the Leader
        // Support: Support for the leader
        // Workforce: Workforce is important to implement decisions
        // Resistance: Taken-Forced/Resistance to restrictions
        // Awareness: How aware is people about the dangers of the pandemic
        // Screening: Tracking and tracing process to identify cases
        // Isolation Beds: Isolation beds to help support the healthcare system
        // Masks: Masks to help support the healthcare sytem
        // Medicines: Medicines to help support the healthcare system
        // Ventilators: Ventilators to help support the healthcare system

        public enum Impact_Type{
            /// <summary>
            /// The comment above leaves out Cash, Income, TestKits, Vaccine and Cure; Support comes
            /// last, so adding a member before it renumbers it.
            /// </summary>
            Popularity,
            Cash,
            Income,
            Workforce,
            Resistance,
            Awareness,
            Screening,
            Isolation_Beds,
            Masks,
            Medicines,
            Ventilators,
            TestKits,
            Vaccine,
            Cure,
            Support
        }

        /// <summary>
        /// Names the three choices also stored on Unlocker as Pandemic, Country and Difficulty.
        /// </summary>
        public enum Selection_Type{
            Pandemic,
            Country,
            Difficulty
        }

        /// <summary>
        /// Values are implicit and follow declaration order.
        /// </summary>
        public enum Stat_Type{
            Unity,
            Competence,
            Corruption,
            Rule_of_Law,
            Foreign_Relations,
            Research,
            Private_Sector,
            Unemployment,
            Poverty
        }

        /// <summary>
        /// Country_Stat.Type: picks the stat's bar drawable and colour bands.
        /// </summary>
        public enum StatType{
            Double_Positive,
            Double_Negative,
            Neutral
        }

        /// <summary>
        /// Uses a different order and spelling from Impact_Type and Stat_Type (Medicine, not
        /// Medicines), so casting a value between these enums gives a different member.
        /// </summary>
        public enum Alert_Type{
            Cash,
            Popularity,
            Workforce,
            Support,
            Unity,
            Competence,
            Corruption,
            Rule_of_Law,
            Foreign_Relations,
            Research,
            Private_Sector,
            Unemployment,
            Poverty,
            Awareness,
            Isolation_Beds,
            Masks,
            Medicine,
            Ventilators
        }
    }
}
