/*
 * Declares every decision as a Row. When the class is first used, the row list is projected into
 * parallel public arrays, one per field, so index i in any of them describes decision i + 1.
 * Decisions refer to each other only by these 1-based numbers through Unlock and Lock, so the
 * order of rows is part of the data. Static initializers run top to bottom, so rows must be
 * assigned before the projections below read it.
 */
using System.Linq;

namespace Pandemic_Leader.Helpers
{
    /// <summary>
    /// One row per decision; decision i + 1 is rows[i] (text_decisions holds its title at the same
    /// position) and event i + 1 is its result. Ministries are the cabinet ministries 0-8. Types:
    /// 0 single, 1 continuous, 2 repeat, 3 research, 4 trade, 5 instant, 6 assist.
    /// </summary>
    public static class Data_Decision
    {
        /// <summary>
        /// Carries one decision while the table is written; outside this class only its projected
        /// arrays are visible.
        /// </summary>
        private class Row
        {
            /// <summary>
            /// Any field left out of an initializer stays 0, which means type single, state locked,
            /// no chance, no stage requirement and not critical. Only the aid templates 33-38 set
            /// Title_Type.
            /// </summary>
            public int Ministry, Type, State, Duration, Criteria, Chance, Infection, Action, Cure, Critical, Title_Type;
            /// <summary>
            /// Only decision 6 sets a fail timer (12); every other row keeps -1.
            /// </summary>
            public int Fail = -1;
            // Requirements: cash, income, support, workforce
            public int[] Cost;
            // "id,change" pairs shown to the player; ids are impact_effects entries (Impact_Type 0-14)
            public string Impact;
            /// <summary>
            /// Defaulting to empty arrays keeps unlockers and lockers free of null. Lock values
            /// come in mutual pairs, 23 with 26 and 24 with 27, so taking either decision of a pair
            /// locks the other.
            /// </summary>
            public int[] Unlock = { }, Lock = { };
        }

        /// <summary>
        /// Position is identity. Inserting or removing a row renumbers every later decision, so
        /// Unlock and Lock values and the matching text_decisions entries must shift with it.
        /// Impact example: "0,-2,4,5" changes impact 0 by -2 and impact 4 by +5. Cost is negative
        /// where the player pays, but trade deals 39-40 give 200 or 300 cash against lost income.
        /// </summary>
        private static readonly Row[] rows =
        {
            // 1-9: security restrictions, one after the other
            new Row { Ministry = 5, State = 1, Duration = 2, Criteria = 40, Infection = 1, Cost = new[] { -50, 0, -3, -5 }, Impact = "0,-2,4,5", Unlock = new[] { 2 } },
            new Row { Ministry = 5, Duration = 2, Criteria = 45, Infection = 2, Cost = new[] { -50, -100, -3, -5 }, Impact = "0,-2,4,5", Unlock = new[] { 3 } },
            new Row { Ministry = 1, Duration = 2, Criteria = 45, Infection = 2, Cost = new[] { -50, -200, -4, -5 }, Impact = "0,-3,4,5", Unlock = new[] { 4 } },
            new Row { Ministry = 5, Duration = 3, Criteria = 50, Infection = 3, Cost = new[] { -100, -300, -4, -10 }, Impact = "0,-3,4,8", Unlock = new[] { 5 } },
            new Row { Ministry = 5, Duration = 3, Criteria = 55, Infection = 3, Cost = new[] { -100, -500, -5, -10 }, Impact = "0,-4,4,10", Unlock = new[] { 6 } },
            new Row { Ministry = 5, Duration = 4, Criteria = 60, Infection = 4, Critical = 1, Fail = 12, Cost = new[] { -200, -800, -6, -15 }, Impact = "0,-5,4,15", Unlock = new[] { 7 } },
            new Row { Ministry = 5, Duration = 2, Criteria = 40, Infection = 6, Action = 6, Cost = new[] { 0, 0, -2, 0 }, Impact = "0,3,4,-5", Unlock = new[] { 8 } },
            new Row { Ministry = 5, Duration = 2, Criteria = 40, Infection = 7, Action = 7, Cost = new[] { 0, 0, -2, 0 }, Impact = "0,3,4,-5", Unlock = new[] { 9 } },
            new Row { Ministry = 5, Duration = 2, Criteria = 35, Infection = 7, Action = 8, Cost = new[] { 0, 0, -2, 0 }, Impact = "0,4,4,-5" },
            // 10-17: tests, vaccines and cures, one after the other
            new Row { Ministry = 6, State = 1, Duration = 3, Criteria = 40, Infection = 1, Cost = new[] { -100, 0, -3, -5 }, Impact = "6,5", Unlock = new[] { 11 } },
            new Row { Ministry = 2, Duration = 2, Criteria = 40, Infection = 1, Cure = 1, Cost = new[] { -200, 0, -2, 0 }, Impact = "11,5", Unlock = new[] { 12 } },
            new Row { Ministry = 6, Duration = 4, Criteria = 50, Cure = 2, Cost = new[] { -300, 0, -3, -10 }, Impact = "11,10", Unlock = new[] { 13, 28, 29 } },
            new Row { Ministry = 6, Duration = 4, Criteria = 50, Cure = 3, Cost = new[] { -300, 0, -3, -10 }, Impact = "6,10", Unlock = new[] { 14 } },
            new Row { Ministry = 0, Duration = 3, Criteria = 50, Cure = 4, Cost = new[] { -500, 0, -3, 0 }, Impact = "12,5", Unlock = new[] { 15 } },
            new Row { Ministry = 6, Duration = 5, Criteria = 55, Cure = 5, Cost = new[] { -500, 0, -4, -10 }, Impact = "12,10", Unlock = new[] { 16, 30, 31 } },
            new Row { Ministry = 0, Duration = 3, Criteria = 55, Cure = 6, Cost = new[] { -800, 0, -3, 0 }, Impact = "13,5", Unlock = new[] { 17 } },
            new Row { Ministry = 6, Duration = 5, Criteria = 60, Cure = 7, Critical = 1, Cost = new[] { -800, 0, -5, -15 }, Impact = "13,10", Unlock = new[] { 32 } },
            // 18-21
            new Row { Ministry = 6, Type = 3, State = 1, Duration = 5, Criteria = 40, Chance = 30, Infection = 1, Cost = new[] { -100, -100, -2, -5 }, Impact = "5,5", Unlock = new[] { 19 } },
            new Row { Ministry = 6, Type = 3, Duration = 5, Criteria = 45, Chance = 25, Infection = 2, Cost = new[] { -150, -100, -2, -5 }, Impact = "9,5" },
            new Row { Ministry = 0, Type = 1, State = 1, Duration = 2, Criteria = 40, Infection = 1, Cost = new[] { -50, -200, -2, -10 }, Impact = "7,5" },
            new Row { Ministry = 7, Type = 2, State = 1, Duration = 1, Criteria = 30, Cost = new[] { -20, 0, -1, 0 }, Impact = "0,2,5,2" },
            // 22-32: production
            new Row { Ministry = 3, State = 1, Duration = 2, Criteria = 35, Cost = new[] { -100, 0, -2, -5 }, Impact = "8,5" },
            new Row { Ministry = 3, State = 1, Duration = 2, Criteria = 40, Cost = new[] { -150, 0, -2, -5 }, Impact = "9,5", Lock = new[] { 26 } },
            new Row { Ministry = 3, State = 1, Duration = 3, Criteria = 45, Cost = new[] { -200, 0, -3, -10 }, Impact = "10,5", Lock = new[] { 27 } },
            new Row { Ministry = 2, Type = 2, State = 1, Duration = 1, Criteria = 30, Cost = new[] { -30, 0, -1, -2 }, Impact = "8,3" },
            new Row { Ministry = 0, Type = 1, State = 1, Duration = 2, Criteria = 40, Cost = new[] { 0, -300, -2, -5 }, Impact = "9,5", Lock = new[] { 23 } },
            new Row { Ministry = 3, Type = 1, State = 1, Duration = 3, Criteria = 45, Cost = new[] { 0, -400, -3, -10 }, Impact = "10,5", Lock = new[] { 24 } },
            new Row { Ministry = 6, Duration = 2, Criteria = 40, Cure = 3, Cost = new[] { -100, 0, -2, -5 }, Impact = "11,5" },
            new Row { Ministry = 8, Type = 2, Duration = 2, Criteria = 40, Cure = 3, Cost = new[] { -80, 0, -1, -5 }, Impact = "11,3" },
            new Row { Ministry = 0, Duration = 3, Criteria = 50, Cure = 6, Cost = new[] { -300, 0, -3, -10 }, Impact = "12,5" },
            new Row { Ministry = 3, Type = 1, Duration = 3, Criteria = 50, Cure = 6, Cost = new[] { 0, -500, -3, -10 }, Impact = "12,5" },
            new Row { Ministry = 0, Duration = 3, Criteria = 55, Cure = 8, Cost = new[] { -400, 0, -3, -10 }, Impact = "13,5" },
            // 33-38: regional aid templates, never offered themselves; sorted by support cost they
            // follow state_req_type (cash, workforce, masks, medicines, ventilators, test kits)
            new Row { Ministry = 3, Title_Type = 1, Duration = 2, Criteria = 30, Cost = new[] { -200, 0, -6, 0 }, Impact = "1,-200,0,1" },
            new Row { Ministry = 8, Title_Type = 1, Duration = 2, Criteria = 30, Cost = new[] { 0, 0, -5, -10 }, Impact = "3,-10" },
            new Row { Ministry = 2, Title_Type = 1, Duration = 2, Criteria = 30, Cost = new[] { -100, 0, -4, 0 }, Impact = "8,-3" },
            new Row { Ministry = 1, Title_Type = 1, Duration = 2, Criteria = 30, Cost = new[] { -100, 0, -3, 0 }, Impact = "9,-3" },
            new Row { Ministry = 0, Title_Type = 1, Duration = 2, Criteria = 30, Cost = new[] { -150, 0, -2, 0 }, Impact = "10,-3" },
            new Row { Ministry = 6, Title_Type = 1, Duration = 2, Criteria = 30, Cost = new[] { -100, 0, -1, 0 }, Impact = "11,-3" },
            // 39-40: trade deals, offered at random; 41 instant; 42 assist
            new Row { Ministry = 4, Type = 4, Duration = 2, Criteria = 40, Chance = 3, Infection = 2, Critical = 1, Cost = new[] { 200, -100, -2, 0 }, Impact = "1,200,2,-100,8,-3" },
            new Row { Ministry = 4, Type = 4, Duration = 2, Criteria = 40, Chance = 3, Infection = 3, Critical = 1, Cost = new[] { 300, -150, -2, 0 }, Impact = "1,300,2,-150,9,-3" },
            new Row { Ministry = 7, Type = 5, State = 1, Duration = 1, Criteria = 30, Infection = 2, Cost = new[] { 0, 0, -5, 0 }, Impact = "0,5,14,-5" },
            new Row { Ministry = 4, Type = 6, State = 1, Duration = 2, Criteria = 45, Chance = 3, Infection = 2, Cost = new[] { -200, 0, -3, -5 }, Impact = "1,-200,3,-5" },
        };

        /// <summary>
        /// Each projection holds 42 entries, one per row; for example, duration[5] is 4, the value
        /// for decision 6.
        /// </summary>
        public static readonly int[] ministry = rows.Select(r => r.Ministry).ToArray();
        public static readonly int[] decision_type = rows.Select(r => r.Type).ToArray();
        public static readonly int[] duration = rows.Select(r => r.Duration).ToArray();
        /// <summary>
        /// Nonzero only for research decisions 18-19 (30 and 25) and for trade deals 39-40 and
        /// assist 42 (3 each).
        /// </summary>
        public static readonly int[] decision_chance = rows.Select(r => r.Chance).ToArray();
        public static readonly int[] criteria = rows.Select(r => r.Criteria).ToArray();
        /// <summary>
        /// Stage thresholds default to 0 when a row omits them; for example, decision 12 has
        /// infection 0, action 0 and cure 2.
        /// </summary>
        public static readonly int[] stage_infection = rows.Select(r => r.Infection).ToArray();
        public static readonly int[] stage_action = rows.Select(r => r.Action).ToArray();
        public static readonly int[] stage_cure = rows.Select(r => r.Cure).ToArray();
        // 0 locked, 1 pending
        public static readonly int[] decision_state = rows.Select(r => r.State).ToArray();
        // -1: no fail timer
        public static readonly int[] fail_timer = rows.Select(r => r.Fail).ToArray();
        // 1 marks a critical decision (and a trade deal that may be offered)
        public static readonly int[] critical = rows.Select(r => r.Critical).ToArray();
        // 1 marks a regional aid template
        public static readonly int[] title_type = rows.Select(r => r.Title_Type).ToArray();
        /// <summary>
        /// Strings are kept unparsed, so the number of pairs varies by row: three for trade deal
        /// 39, one for decision 10.
        /// </summary>
        public static readonly string[] impact = rows.Select(r => r.Impact).ToArray();
        /// <summary>
        /// Each entry is the row's own Cost array, not a copy. The readonly field fixes only the
        /// outer array, so an element written through it changes the table for every later reader.
        /// </summary>
        public static readonly int[][] requirement = rows.Select(r => r.Cost).ToArray();
        // Decision Indexes each decision locks when taken, and unlocks when completed
        public static readonly int[][] lockers = rows.Select(r => r.Lock).ToArray();
        /// <summary>
        /// Completing 12 opens 13 together with 28 and 29, and completing 15 opens 16, 30 and 31,
        /// so the test chain branches into production decisions. Chain ends such as 9 and 19 open
        /// nothing.
        /// </summary>
        public static readonly int[][] unlockers = rows.Select(r => r.Unlock).ToArray();
    }
}
