/*
 * Three enums name the stages of infection, government action and cure progress; each member takes
 * its position as its value, starting at zero.
 */
namespace Pandemic_Leader.Helpers {
    public partial class Game{
        /// <summary>
        /// Values run 0 to 7 in declaration order, so Epidemic is 5; inserting a member shifts
        /// every later value.
        /// </summary>
        public enum Stage_Infection_Type{
            No_Infection,
            Infection_Detected,
            Local_Transmission,
            Community_Transmission,
            City_Transmission,
            Epidemic,
            Flattening,
            Recovering
        }

        public enum Stage_Action_Type{
            No_Restrictions,
            Air_Travel_Restrictions,
            Road_Travel_Restrictions,
            Crowding_Restrictions,
            Selective_Lockdown,
            Partial_Lockdown,
            Total_Lockdown,
            Lockdown_Relaxed,
            Lockdown_Removed,
            All_Restrictions_Removed
        }

        /// <summary>
        /// Cure_Developed is 8; the trailing comma is allowed and adds no member.
        /// </summary>
        public enum Stage_Cure_Type{
            No_Data,
            Gene_Sequencing,
            TestKit_Acquired,
            TestKit_Developed,
            Rapid_TestKit_Developed,
            Vaccine_Acquired,
            Vaccine_Developed,
            Cure_Acquired,
            Cure_Developed,
        }
    }
}
