using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Pandemic_Leader.Activities;

namespace Pandemic_Leader.Helpers
{
    public partial class Data_Event
    {
        public static readonly int[] event_ministry = {
            Function_Domain.MINISTRY_SLIDER, Function_Domain.MINISTRY_POPULATION
        };
        public static readonly int[] event_state = {
            Function_Domain.STATE_NOT_HAPPENED, Function_Domain.STATE_ON_COURSE, Function_Domain.STATE_RESOLVED
        };
        public static readonly int[] event_stage_infection = {
            Function_Domain.STAGE_INFECTION_NONE, Function_Domain.STAGE_INFECTION_MONKEYPOX, Function_Domain.STAGE_INFECTION_ZIKAVIRUS,
            Function_Domain.STAGE_INFECTION_WESTNILEVIRUS, Function_Domain.STAGE_INFECTION_EBOLAVIRUS, Function_Domain.STAGE_INFECTION_SARS,
            Function_Domain.STAGE_INFECTION_AVIANFLU, Function_Domain.STAGE_INFECTION_PLAGUE, Function_Domain.STAGE_INFECTION_MUTATION,
            Function_Domain.STAGE_INFECTION_PANDEMIC
        };
        public static readonly int[] event_stage_action = {
            Function_Domain.STAGE_ACTION_NONE, Function_Domain.STAGE_ACTION_RESEARCH, Function_Domain.STAGE_ACTION_VACCINE,
            Function_Domain.STAGE_ACTION_MEDICINE
        };
        public static readonly int[] event_stage_cure = {
            Function_Domain.STAGE_CURE_NONE, Function_Domain.STAGE_CURE_PLAGUE, Function_Domain.STAGE_CURE_PANDEMIC
        };
        public static readonly int[] event_activator_type = {
            Function_Domain.ACTIVATOR_TYPE_NONE, Function_Domain.ACTIVATOR_TYPE_COUNTER, Function_Domain.ACTIVATOR_TYPE_INFECTION_STAGE,
            Function_Domain.ACTIVATOR_TYPE_ACTION_STAGE, Function_Domain.ACTIVATOR_TYPE_CURE_STAGE
        };
        /// <summary>
        /// The activator values are grouped by activator type: counter, infection stage, action
        /// stage, then cure stage.
        /// </summary>
        public static readonly int[] event_activator_value = {
            Function_Domain.ACTIVATOR_VALUE_COUNTER_0, Function_Domain.ACTIVATOR_VALUE_COUNTER_1, Function_Domain.ACTIVATOR_VALUE_COUNTER_2,
            Function_Domain.ACTIVATOR_VALUE_COUNTER_3, Function_Domain.ACTIVATOR_VALUE_INFECTION_STAGE_NONE,
            Function_Domain.ACTIVATOR_VALUE_INFECTION_STAGE_SARS, Function_Domain.ACTIVATOR_VALUE_INFECTION_STAGE_AVIANFLU,
            Function_Domain.ACTIVATOR_VALUE_INFECTION_STAGE_PLAGUE, Function_Domain.ACTIVATOR_VALUE_INFECTION_STAGE_MUTATION,
            Function_Domain.ACTIVATOR_VALUE_INFECTION_STAGE_PANDEMIC, Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_NONE,
            Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_RESEARCH, Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_VACCINE,
            Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_MEDICINE, Function_Domain.ACTIVATOR_VALUE_CURE_STAGE_NONE,
            Function_Domain.ACTIVATOR_VALUE_CURE_STAGE_PLAGUE, Function_Domain.ACTIVATOR_VALUE_CURE_STAGE_PANDEMIC
        };


        /// <summary>
        /// Per-event tables below are parallel arrays indexed by event id: stage_triggers,
        /// event_delay, event_unlocker, event_locker, event_impact_value, event_impact_type,
        /// event_impact_stat_value, event_impact_stat_type and event_impact_image each hold 13
        /// entries, so adding or removing an event means editing every one at the same position.
        /// </summary>
        public static readonly List<int>[] stage_triggers = {
            new List<int>{}, //Event 0
            new List<int>{Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_RESEARCH}, //Event 1
            new List<int> { Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_RESEARCH, Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_MEDICINE }, //Event 2
            new List<int>{ Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_MEDICINE}, //Event 3
            new List<int>{ Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_MEDICINE}, //Event 4
            new List<int>{Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_RESEARCH}, //Event 5
            new List<int>{Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_RESEARCH}, //Event 6
            new List<int>{ Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_RESEARCH, Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_MEDICINE }, //Event 7
            new List<int>{ Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_MEDICINE}, //Event 8
            new List<int>{ Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_RESEARCH, Function_Domain.ACTIVATOR_VALUE_ACTION_STAGE_MEDICINE }, //Event 9
            new List<int>{},//Event 10
            new List<int>{},//Event 11
            new List<int>{} //Event 12
        };
        /// <summary>
        /// Delay per event, in the same index order as stage_triggers; events 0, 7, 10 and 11 have
        /// a delay of 0.
        /// </summary>
        public static readonly int[] event_delay = {
            0, 3, 2, 1, 3, 2, 2, 0, 2, 2, 0, 0, 1
        };
        /// <summary>
        /// Event ids that each event unlocks; event 2 unlocks three and the others unlock at most
        /// one.
        /// </summary>
        public static readonly List<int>[] event_unlocker = {
            new List<int>{},
            new List<int>{ Function_Domain.EVENT_INNOVATIVE_DRUG },
            new List<int>{ Function_Domain.EVENT_EMERGENCY_USE_AUTHORIZATION, Function_Domain.EVENT_INNOVATIVE_VACCINE, Function_Domain.EVENT_COVID },
            new List<int>{ },
            new List<int>{ },
            new List<int>{ Function_Domain.EVENT_INNOVATIVE_DRUG},
            new List<int>{ Function_Domain.EVENT_INNOVATIVE_DRUG},
            new List<int>{ },
            new List<int>{ },
            new List<int>{ Function_Domain.EVENT_INNOVATIVE_DRUG },
            new List<int>{},
            new List<int>{},
            new List<int>{}
        };
        /// <summary>
        /// Event ids that each event blocks; only event 2 blocks anything.
        /// </summary>
        public static readonly List<int>[] event_locker = {
            new List<int>{ },
            new List<int>{ },
            new List<int>{ Function_Domain.EVENT_LIMITED_PATENT_WATER},
            new List<int>{},
            new List<int>{},
            new List<int>{},
            new List<int>{},
            new List<int>{},
            new List<int>{ },
            new List<int>{},
            new List<int>{},
            new List<int>{},
            new List<int>{}
        };
        /// <summary>
        /// Each inner list pairs element by element with the same row in event_impact_type, so both
        /// lists must keep the same length and order. Event 5 lists no value while its type row is
        /// empty, and event 6 has a type but no value, so its single type has no value at index 0.
        /// </summary>
        public static readonly List<int>[] event_impact_value = {
            new List<int>{},
            new List<int>{ 5 },
            new List<int>{ 1 },
            new List<int>{Function_Domain.IMPACT_POPULATION_EXTINCTION},
            new List<int>{ 1 },
            new List<int>{ },
            new List<int>{ },
            new List<int>{1},
            new List<int>{ },
            new List<int>{5},
            new List<int>{ },
            new List<int>{  },
            new List<int>{ -5 }
        };
        /// <summary>
        /// Event 3 pairs IMPACT_TYPE_INPUT_POPULATION with IMPACT_POPULATION_EXTINCTION instead of
        /// a plain number, so the value slot can hold a Function_Domain constant as well as an
        /// amount.
        /// </summary>
        public static readonly List<int>[] event_impact_type = {
            new List<int>{},
            new List<int>{ Function_Domain.IMPACT_TYPE_COUNTER_ADD},
            new List<int>{ Function_Domain.IMPACT_TYPE_COUNTER_ADD },
            new List<int>{ Function_Domain.IMPACT_TYPE_INPUT_POPULATION },
            new List<int>{ Function_Domain.IMPACT_TYPE_COUNTER_MULTIPLY },
            new List<int>{ },
            new List<int>{Function_Domain.IMPACT_TYPE_COUNTER_ADD},
            new List<int>{Function_Domain.IMPACT_TYPE_COUNTER_MULTIPLY },
            new List<int>{ },
            new List<int>{ Function_Domain.IMPACT_TYPE_COUNTER_ADD },
            new List<int>{ },
            new List<int>{ },
            new List<int>{Function_Domain.IMPACT_TYPE_COUNTER_MULTIPLY }
        };
        /// <summary>
        /// Each row has nine stat slots, read position by position against the same row in
        /// event_impact_stat_type; a row whose type list is empty (events 2, 4, 6, 8, 10, 11)
        /// carries only zeros here, so those nine values pair with no type.
        /// </summary>
        public static readonly List<int>[] event_impact_stat_value = {

            new List<int>{0, 0, 0, 0, 15, 25, 40, 35, 5},
            new List<int>{ 0, 1000000, 2000000, 20000, 0, 0, 0, 0, 0 },
            new List<int>{ 0, 0,0,0,0,0,0,0,0 },
            new List<int>{ 15, 5, 1, 0, 15, 15, 12, 13, 12 },
            new List<int>{ 0, 0,0,0,0,0,0,0,0 },
            new List<int>{0, 10000000, 10000000, 50000, 0, 0, 0, 0, 0},
            new List<int>{0, 0,0,0,0,0,0,0,0},
            new List<int>{3000000, 10000000, 10000000, 25000, 25, 45, 10, 20, 10 },
            new List<int>{ 0, 0, 0, 0, 0, 0, 0, 0, 0 },
            new List<int>{ 50000000, 30000000, 10000000, 50000,35,45,45,45,45},
            new List<int>{ 0, 0,0,0,0,0,0,4,3 },
            new List<int>{  0,0,0,0,0,0,0,0,0 },
            new List<int>{ 0, 0, 0, 0, 0, 0, 0, 0, 0 }
        };
        /// <summary>
        /// Rows that are not empty hold exactly nine codes matching the nine values in
        /// event_impact_stat_value. In the shown rows the large values (such as 1000000 or 50000)
        /// sit only under code 1, while code 3 covers the small ones like 15 or 45.
        /// </summary>
        public static readonly List<int>[] event_impact_stat_type = {
            new List<int>{ 3,3,3,3,3,3,3,3,3},
            new List<int>{ 1,1,1,1,3,3,3,3,3 },
            new List<int>{},
            new List<int>{ 1, 1,1,1,3,3,3,3,3 },
            new List<int>{},
            new List<int>{3,1,1,1,3,3,3,3,3},
            new List<int>{},
            new List<int>{1,1,1,1,3,3,3,3,3},
            new List<int>{},
            new List<int>{ 1, 1,1,1,3,3,3,3,3 },
            new List<int>{},
            new List<int>{},
            new List<int>{3,3,3,3,3,3,3,1,1}
        };
        /// <summary>
        /// One drawable per event, in the same index order, so the count must stay at 13 to match
        /// the other tables.
        /// </summary>
        public static readonly int[] event_impact_image = {
            Resource.Drawable.event_carry, Resource.Drawable.event_display_polya, Resource.Drawable.event_label_group, Resource.Drawable.event_local_business, Resource.Drawable.event_police, Resource.Drawable.event_boat_to_transport, Resource.Drawable.event_kit, Resource.Drawable.event_laboratory_hazmat, Resource.Drawable.event_shock_wave, Resource.Drawable.event_assault, Resource.Drawable.event_banana, Resource.Drawable.event_grave, Resource.Drawable.event_panic
        };

    }
}
