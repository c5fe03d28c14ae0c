using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Pandemic_Leader.Activities;
using static Pandemic_Leader.Activities.Function_Domain;

namespace Pandemic_Leader.Helpers
{
    public partial class Data_Event
    {
        /// <summary>
        /// One row per event; event i + 1 is rows[i] (text_events holds its title at the same
        /// position). Events 1-42 are the results of decisions 1-42: the game loop sets the
        /// Cabinet event with the decision's Index to Active when the decision completes, and a
        /// regional aid request copies it. Events 22-32 also raise production, 506-518 are research
        /// lab lines and 519-524 supply reports; 63-505 are locked placeholders that keep those ids.
        /// </summary>
        private static readonly Row[] rows = Build();

        public static readonly int[] event_ministry = rows.Select(r => r.Ministry).ToArray();
        public static readonly int[] event_state = rows.Select(r => r.State).ToArray();
        public static readonly int[] event_type = rows.Select(r => r.Type).ToArray();
        public static readonly int[] event_stage_infection = rows.Select(r => r.Infection).ToArray();
        public static readonly int[] event_stage_action = rows.Select(r => r.Action).ToArray();
        public static readonly int[] event_stage_cure = rows.Select(r => r.Cure).ToArray();
        public static readonly int[] event_activator_type = rows.Select(r => r.Activator).ToArray();
        public static readonly int[] event_activator_value = rows.Select(r => r.Activator_Value).ToArray();

        /// <summary>
        /// One entry raises the action stage to it; two entries raise the cure stage to the second.
        /// </summary>
        public static readonly List<int>[] stage_triggers = rows.Select(r => r.Trigger.ToList()).ToArray();
        /// <summary>
        /// Delay in pool passes (every 10 ticks) before an active event is pooled.
        /// </summary>
        public static readonly int[] event_delay = rows.Select(r => r.Delay).ToArray();
        /// <summary>
        /// Event ids that each event sets to Inactive, or to Locked, when it is drawn.
        /// </summary>
        public static readonly List<int>[] event_unlocker = rows.Select(r => r.Unlock.ToList()).ToArray();
        public static readonly List<int>[] event_locker = rows.Select(r => r.Lock.ToList()).ToArray();
        /// <summary>
        /// The impact lists come from the (target, value) pairs of each row, so types and values
        /// always have the same length and order. Targets are IMPACT_* (0-13).
        /// </summary>
        public static readonly List<int>[] event_impact_type = rows.Select(r => Every_Other(r.Impact, 0)).ToArray();
        public static readonly List<int>[] event_impact_value = rows.Select(r => Every_Other(r.Impact, 1)).ToArray();
        /// <summary>
        /// The same for the (stat index 0-8, change) pairs.
        /// </summary>
        public static readonly List<int>[] event_impact_stat_type = rows.Select(r => Every_Other(r.Stat, 0)).ToArray();
        public static readonly List<int>[] event_impact_stat_value = rows.Select(r => Every_Other(r.Stat, 1)).ToArray();
        /// <summary>
        /// One icon per impact target 0-13; Adapter_Event indexes it by Impact_Type.
        /// </summary>
        public static readonly int[] event_impact_image = {
            Resource.Drawable.event_carry, Resource.Drawable.event_display_polya, Resource.Drawable.event_label_group, Resource.Drawable.event_local_business, Resource.Drawable.event_police, Resource.Drawable.event_boat_to_transport, Resource.Drawable.event_kit, Resource.Drawable.event_laboratory_hazmat, Resource.Drawable.event_shock_wave, Resource.Drawable.event_assault, Resource.Drawable.event_banana, Resource.Drawable.event_grave, Resource.Drawable.event_panic, Resource.Drawable.resource_cures
        };

        private class Row
        {
            public int Ministry = MINISTRY_CABINET, State = STATE_LOCKED, Type = TYPE_PLAIN, Delay;
            public int Infection, Action, Cure, Activator = ACTIVATOR_NONE, Activator_Value;
            public int[] Trigger = { }, Impact = { }, Stat = { }, Unlock = { }, Lock = { };
        }

        private static List<int> Every_Other(int[] pairs, int start)
        {
            return pairs.Where((x, k) => k % 2 == start).ToList();
        }

        private static Row[] Build()
        {
            var list = new List<Row>
            {
                // 1-9: restriction decisions, each raising the action stage
                new Row { Trigger = new[] { 1 }, Impact = new[] { IMPACT_POPULARITY, -2, IMPACT_RESISTANCE, 5 }, Stat = new[] { STAT_FOREIGN_RELATIONS, -2 } },
                new Row { Trigger = new[] { 2 }, Impact = new[] { IMPACT_POPULARITY, -2, IMPACT_RESISTANCE, 5 }, Stat = new[] { STAT_PRIVATE_SECTOR, -2 } },
                new Row { Trigger = new[] { 3 }, Impact = new[] { IMPACT_POPULARITY, -3, IMPACT_RESISTANCE, 5 }, Stat = new[] { STAT_UNITY, -2 } },
                new Row { Trigger = new[] { 4 }, Impact = new[] { IMPACT_POPULARITY, -3, IMPACT_RESISTANCE, 8 }, Stat = new[] { STAT_UNEMPLOYMENT, 3 } },
                new Row { Trigger = new[] { 5 }, Impact = new[] { IMPACT_POPULARITY, -4, IMPACT_RESISTANCE, 10 }, Stat = new[] { STAT_UNEMPLOYMENT, 4 } },
                new Row { Trigger = new[] { 6 }, Impact = new[] { IMPACT_POPULARITY, -5, IMPACT_RESISTANCE, 15 }, Stat = new[] { STAT_UNEMPLOYMENT, 5, STAT_POVERTY, 3 } },
                new Row { Trigger = new[] { 7 }, Impact = new[] { IMPACT_POPULARITY, 3, IMPACT_RESISTANCE, -5 }, Stat = new[] { STAT_UNEMPLOYMENT, -2 } },
                new Row { Trigger = new[] { 8 }, Impact = new[] { IMPACT_POPULARITY, 3, IMPACT_RESISTANCE, -5 }, Stat = new[] { STAT_PRIVATE_SECTOR, 2 } },
                new Row { Trigger = new[] { 9 }, Impact = new[] { IMPACT_POPULARITY, 4, IMPACT_RESISTANCE, -5 }, Stat = new[] { STAT_FOREIGN_RELATIONS, 2 } },
                // 10-17: cure decisions, each raising the cure stage
                new Row { Trigger = new[] { 0, 1 }, Impact = new[] { IMPACT_SCREENING, 5 }, Stat = new[] { STAT_RESEARCH, 2 } },
                new Row { Trigger = new[] { 0, 2 }, Impact = new[] { IMPACT_TEST_KITS, 5 } },
                new Row { Trigger = new[] { 0, 3 }, Impact = new[] { IMPACT_TEST_KITS, 10 }, Stat = new[] { STAT_RESEARCH, 2 } },
                new Row { Trigger = new[] { 0, 4 }, Impact = new[] { IMPACT_SCREENING, 10 } },
                new Row { Trigger = new[] { 0, 5 }, Impact = new[] { IMPACT_VACCINE, 5 }, Stat = new[] { STAT_FOREIGN_RELATIONS, 1 } },
                new Row { Trigger = new[] { 0, 6 }, Impact = new[] { IMPACT_VACCINE, 10 }, Stat = new[] { STAT_RESEARCH, 3 } },
                new Row { Trigger = new[] { 0, 7 }, Impact = new[] { IMPACT_CURE, 5 } },
                new Row { Trigger = new[] { 0, 8 }, Impact = new[] { IMPACT_CURE, 10 }, Stat = new[] { STAT_RESEARCH, 3 } },
                // 18-21
                new Row { Impact = new[] { IMPACT_AWARENESS, 5 }, Stat = new[] { STAT_RESEARCH, 2 } },
                new Row { Impact = new[] { IMPACT_MEDICINES, 5 } },
                new Row { Impact = new[] { IMPACT_BEDS, 5 }, Stat = new[] { STAT_COMPETENCE, 1 } },
                new Row { Impact = new[] { IMPACT_POPULARITY, 2, IMPACT_AWARENESS, 2 }, Stat = new[] { STAT_UNITY, 1 } },
                // 22-32: production decisions (their first impact also adds to production)
                new Row { Impact = new[] { IMPACT_MASKS, 5 } },
                new Row { Impact = new[] { IMPACT_MEDICINES, 5 } },
                new Row { Impact = new[] { IMPACT_VENTILATORS, 5 } },
                new Row { Impact = new[] { IMPACT_MASKS, 3 }, Stat = new[] { STAT_UNITY, 1 } },
                new Row { Impact = new[] { IMPACT_MEDICINES, 5 } },
                new Row { Impact = new[] { IMPACT_VENTILATORS, 5 } },
                new Row { Impact = new[] { IMPACT_TEST_KITS, 5 } },
                new Row { Impact = new[] { IMPACT_TEST_KITS, 3 } },
                new Row { Impact = new[] { IMPACT_VACCINE, 5 } },
                new Row { Impact = new[] { IMPACT_VACCINE, 5 } },
                new Row { Impact = new[] { IMPACT_CURE, 5 } },
                // 33-38: regional aid templates (a copy needs a stat impact)
                new Row { Impact = new[] { IMPACT_POPULARITY, 1 }, Stat = new[] { STAT_UNITY, 1 } },
                new Row { Stat = new[] { STAT_COMPETENCE, 1 } },
                new Row { Stat = new[] { STAT_UNITY, 1 } },
                new Row { Stat = new[] { STAT_RULE_OF_LAW, 1 } },
                new Row { Stat = new[] { STAT_UNITY, 1 } },
                new Row { Stat = new[] { STAT_RESEARCH, 1 } },
                // 39-42: trade deals, a speech and foreign aid
                new Row { Impact = new[] { IMPACT_MASKS, -3 }, Stat = new[] { STAT_FOREIGN_RELATIONS, 2 } },
                new Row { Impact = new[] { IMPACT_MEDICINES, -3 }, Stat = new[] { STAT_FOREIGN_RELATIONS, 2 } },
                new Row { Impact = new[] { IMPACT_POPULARITY, 5 }, Stat = new[] { STAT_UNITY, 2 } },
                new Row { Stat = new[] { STAT_FOREIGN_RELATIONS, 3 } },

                // 43-44: mutations, armed together by the mutation roll
                new Row { Ministry = MINISTRY_HEALTH, State = STATE_INACTIVE, Type = TYPE_ACTIVATOR, Infection = 2, Impact = new[] { IMPACT_AWARENESS, -3 }, Stat = new[] { STAT_RESEARCH, -1 }, Unlock = new[] { EVENT_EVENING_NEWS } },
                new Row { Ministry = MINISTRY_HEALTH, State = STATE_INACTIVE, Type = TYPE_ACTIVATOR, Infection = 4, Impact = new[] { IMPACT_SCREENING, -5 } },
                // 45-50: armed by an activator (2 picks one at random; value 1 adds a state name)
                new Row { Ministry = MINISTRY_CITIZENS, State = STATE_INACTIVE, Type = TYPE_ACTIVATOR, Activator = ACTIVATOR_OUTCOME, Activator_Value = 1, Impact = new[] { IMPACT_POPULARITY, -2 }, Stat = new[] { STAT_RULE_OF_LAW, -2 }, Unlock = new[] { EVENT_JOBLESS_RALLY } },
                new Row { Ministry = MINISTRY_REGIONS, State = STATE_INACTIVE, Type = TYPE_ACTIVATOR, Activator = ACTIVATOR_OUTCOME, Impact = new[] { IMPACT_WORKFORCE, -5 }, Stat = new[] { STAT_PRIVATE_SECTOR, -1 } },
                new Row { Ministry = MINISTRY_WORLD_HEALTH, State = STATE_INACTIVE, Type = TYPE_ACTIVATOR, Activator = ACTIVATOR_HEALTHCARE, Activator_Value = 40, Impact = new[] { IMPACT_AWARENESS, 3 }, Stat = new[] { STAT_UNITY, 1 } },
                new Row { Ministry = MINISTRY_SCIENCE, State = STATE_INACTIVE, Type = TYPE_ACTIVATOR, Cure = 1, Activator = ACTIVATOR_SCIENCE, Activator_Value = 50, Impact = new[] { IMPACT_SCREENING, 3 }, Stat = new[] { STAT_RESEARCH, 2 } },
                new Row { Ministry = MINISTRY_WELFARE, State = STATE_INACTIVE, Type = TYPE_ACTIVATOR, Activator = ACTIVATOR_CASES, Activator_Value = 30, Impact = new[] { IMPACT_BEDS, -3 }, Stat = new[] { STAT_COMPETENCE, -1 } },
                new Row { Ministry = MINISTRY_OPPOSITION, Type = TYPE_ACTIVATOR, Activator = ACTIVATOR_HARDSHIP, Activator_Value = 60, Stat = new[] { STAT_POVERTY, 2, STAT_UNEMPLOYMENT, 1 } },
                // 51-52: random events of difficulty 2
                new Row { Ministry = MINISTRY_CITIZENS, State = STATE_INACTIVE, Type = TYPE_RANDOM, Impact = new[] { IMPACT_MASKS, -3, IMPACT_MEDICINES, -2 }, Stat = new[] { STAT_UNITY, -1 } },
                new Row { Ministry = MINISTRY_OPPOSITION, State = STATE_INACTIVE, Type = TYPE_RANDOM, Impact = new[] { IMPACT_AWARENESS, -3, IMPACT_POPULARITY, -2 } },
                // 53-62: ministry events; trade is locked again once the country recovers
                new Row { Ministry = MINISTRY_FOREIGN, State = STATE_ACTIVE, Delay = 20, Impact = new[] { IMPACT_INCOME, -200 }, Stat = new[] { STAT_FOREIGN_RELATIONS, -1 } },
                new Row { Ministry = MINISTRY_SECURITY, State = STATE_INACTIVE, Action = 3, Impact = new[] { IMPACT_RESISTANCE, 3 }, Stat = new[] { STAT_RULE_OF_LAW, 2 } },
                new Row { Ministry = MINISTRY_SCIENCE, State = STATE_INACTIVE, Cure = 2, Impact = new[] { IMPACT_TEST_KITS, 3 }, Stat = new[] { STAT_RESEARCH, 1 } },
                new Row { Ministry = MINISTRY_RESEARCH, State = STATE_ACTIVE, Delay = 15, Impact = new[] { IMPACT_MASKS, -2 } },
                new Row { Ministry = MINISTRY_TREASURY, State = STATE_ACTIVE, Delay = 6, Impact = new[] { IMPACT_CASH, 0 } },
                new Row { Ministry = MINISTRY_NEWS, State = STATE_INACTIVE, Delay = 120 },
                new Row { Ministry = MINISTRY_PARLIAMENT, State = STATE_ACTIVE, Delay = 30, Impact = new[] { IMPACT_POPULARITY, 1 }, Stat = new[] { STAT_COMPETENCE, 1 } },
                new Row { Ministry = MINISTRY_WORLD_HEALTH, State = STATE_ACTIVE, Delay = 40, Impact = new[] { IMPACT_POPULARITY, 3 }, Stat = new[] { STAT_FOREIGN_RELATIONS, 1 }, Lock = new[] { EVENT_OPPOSITION_ATTACK } },
                new Row { Ministry = MINISTRY_CITIZENS, State = STATE_ACTIVE, Delay = 24, Impact = new[] { IMPACT_WORKFORCE, 5 }, Stat = new[] { STAT_UNITY, 2 } },
                new Row { Ministry = MINISTRY_OPPOSITION, State = STATE_ACTIVE, Delay = 36, Impact = new[] { IMPACT_POPULARITY, -2 }, Stat = new[] { STAT_UNITY, -1 } },
            };

            while (list.Count < 505)
            {
                list.Add(new Row { Ministry = MINISTRY_NEWS });
            }

            // 506-518: research lab lines raise production once (Infection 0) or stay shown
            int[] lab_target = { IMPACT_MASKS, IMPACT_MEDICINES, IMPACT_VENTILATORS, IMPACT_TEST_KITS, IMPACT_VACCINE, IMPACT_CURE };
            int[] lab_cure = { 0, 0, 0, 3, 6, 8 };
            for (int i = 0; i < 13; i++)
            {
                list.Add(new Row
                {
                    Ministry = MINISTRY_RESEARCH,
                    State = lab_cure[i % 6] == 0 ? STATE_ACTIVE : STATE_INACTIVE,
                    Delay = 12 + 6 * i,
                    Infection = i == 12 ? 2 : 0,
                    Cure = lab_cure[i % 6],
                    Impact = new[] { lab_target[i % 6], 1 },
                });
            }

            // 519-524: supply reports, one per resource; the game loop fills in the value
            for (int i = 0; i < 6; i++)
            {
                list.Add(new Row { Ministry = MINISTRY_SUPPLY, State = STATE_ACTIVE, Delay = 8 + 2 * i, Impact = new[] { lab_target[i], 0 } });
            }
            return list.ToArray();
        }
    }
}

namespace Pandemic_Leader.Activities
{
    /// <summary>
    /// Value domains of the event table in Data_Event, as the game loop compares them.
    /// </summary>
    public static class Function_Domain
    {
        // Event.Ministry: index into text_ministries. 0-8 are the cabinet ministries. Health events
        // are mutations (never pooled), foreign ones lock at recovery, security and science ones
        // follow the action and cure stages, cabinet ones are decision results.
        public const int MINISTRY_HEALTH = 0, MINISTRY_INTERIOR = 1, MINISTRY_WELFARE = 2, MINISTRY_ECONOMY = 3,
            MINISTRY_FOREIGN = 4, MINISTRY_SECURITY = 5, MINISTRY_SCIENCE = 6, MINISTRY_CABINET = 7,
            MINISTRY_ADMINISTRATION = 8, MINISTRY_PARLIAMENT = 9, MINISTRY_NEWS = 10, MINISTRY_SUPPLY = 11,
            MINISTRY_TREASURY = 12, MINISTRY_RESEARCH = 13, MINISTRY_REGIONS = 14, MINISTRY_WORLD_HEALTH = 15,
            MINISTRY_CITIZENS = 16, MINISTRY_OPPOSITION = 17;

        // Event.State (Game.Event_State): an active event is pooled once its delay runs out
        public const int STATE_LOCKED = 0, STATE_INACTIVE = 1, STATE_ACTIVE = 2;

        // Event.Type: 1 armed by stage changes and activators, 3 drawn at random on difficulty 2
        public const int TYPE_PLAIN = 0, TYPE_ACTIVATOR = 1, TYPE_RANDOM = 3;

        // Activator_Type: what sets Activator[3] of a type 1 event (2 a random outcome, 3 a factor
        // at or below the value, 8 research within 1 of it, 10 stat 6 at or below it, 14 stat 7 or 8
        // at or above it)
        public const int ACTIVATOR_NONE = 0, ACTIVATOR_OUTCOME = 2, ACTIVATOR_HEALTHCARE = 3,
            ACTIVATOR_SCIENCE = 8, ACTIVATOR_CASES = 10, ACTIVATOR_HARDSHIP = 14;

        // Impact_Type targets: 0-3 country values, 4-13 factors 0-9 (8-13 are also resources 0-5)
        public const int IMPACT_POPULARITY = 0, IMPACT_CASH = 1, IMPACT_INCOME = 2, IMPACT_WORKFORCE = 3,
            IMPACT_RESISTANCE = 4, IMPACT_AWARENESS = 5, IMPACT_SCREENING = 6, IMPACT_BEDS = 7, IMPACT_MASKS = 8,
            IMPACT_MEDICINES = 9, IMPACT_VENTILATORS = 10, IMPACT_TEST_KITS = 11, IMPACT_VACCINE = 12, IMPACT_CURE = 13;

        // Impact_Stat_Type: country stat index
        public const int STAT_UNITY = 0, STAT_COMPETENCE = 1, STAT_CORRUPTION = 2, STAT_RULE_OF_LAW = 3,
            STAT_FOREIGN_RELATIONS = 4, STAT_RESEARCH = 5, STAT_PRIVATE_SECTOR = 6, STAT_UNEMPLOYMENT = 7, STAT_POVERTY = 8;

        // Event ids named by lockers and unlockers
        public const int EVENT_JOBLESS_RALLY = 50, EVENT_EVENING_NEWS = 58, EVENT_OPPOSITION_ATTACK = 62;
    }
}
