using System.Collections.Generic;
using System.Linq;

using static Pandemic_Leader.Helpers.Game;

namespace Pandemic_Leader.Helpers
{
    /// <summary>
    /// Achievement rows in achievements_names order: first one world achievement (type 0) per
    /// pandemic, country and difficulty (difficulty innermost), then the challenges. States are
    /// Game.Achievement_State; Show is the 1-based row revealed when this one is claimed.
    /// </summary>
    public static class Data_Achievement
    {
        // Challenges: type, difficulty (for types 12-14 the factor, stat or tracker index),
        // requirement, reward, and 1 when the next row is its hidden higher tier
        private static readonly int[][] challenges =
        {
            new[] { 1, 0, 100, 200, 1 }, new[] { 1, 0, 500, 500, 0 },
            new[] { 2, 0, 5, 200, 1 }, new[] { 2, 0, 20, 500, 0 },
            new[] { 3, 0, 5, 200, 1 }, new[] { 3, 0, 20, 500, 0 },
            new[] { 4, 0, 3, 200, 1 }, new[] { 4, 0, 10, 500, 0 },
            new[] { 5, 0, 3, 200, 1 }, new[] { 5, 0, 10, 500, 0 },
            new[] { 6, 0, 10, 200, 1 }, new[] { 6, 0, 50, 500, 0 },
            new[] { 7, 0, 1, 300, 1 }, new[] { 7, 0, 5, 600, 0 },
            new[] { 8, 0, 1, 500, 1 }, new[] { 8, 0, 5, 1000, 0 },
            new[] { 9, 0, 100, 300, 0 }, new[] { 9, 1, 110, 400, 0 }, new[] { 9, 2, 120, 500, 0 },
            new[] { 10, 0, 1000, 300, 0 }, new[] { 10, 1, 1000, 400, 0 }, new[] { 10, 2, 1000, 500, 0 },
            new[] { 11, 0, 500000, 400, 0 },
            new[] { 12, 4, 0, 300, 0 }, new[] { 12, 8, 0, 500, 0 },
            new[] { 13, 0, 0, 300, 0 }, new[] { 13, 2, 0, 400, 0 },
            new[] { 14, 0, 0, 400, 0 }, new[] { 14, 1, 0, 400, 0 }, new[] { 14, 2, 0, 200, 0 }, new[] { 14, 3, 0, 200, 0 },
            new[] { 14, 4, 0, 200, 0 }, new[] { 14, 5, 0, 200, 0 }, new[] { 14, 8, 0, 500, 0 }, new[] { 14, 9, 0, 500, 0 },
        };

        public static readonly int[] achievement_type, achievement_pandemic, achievement_country, achievement_difficulty;
        public static readonly int[] achievement_requirement, achievement_reward, achievement_show, achievement_state;
        public static readonly bool[] achievement_enabled;

        // Initial Parameter.Achievement_Tracker flags: 0 three decisions every day, 1 no total
        // lockdown, 2 support under 75, 3 three days without decisions, 4 cash and income below 0,
        // 5 popularity under 40, 8 ten regional aids, 9 no epidemic (6 and 7 unused)
        public static readonly bool[] achievement_special = { true, true, false, false, false, false, false, false, false, true };

        static Data_Achievement()
        {
            // type, pandemic, country, difficulty, requirement, reward, show, state
            var rows = new List<int[]>();
            for (int p = 0; p < Data.pandemic_image.Length; p++)
                for (int c = 0; c < Data.country_image.Length; c++)
                    for (int d = 0; d < 3; d++)
                        rows.Add(new[] { 0, p, c, d, 0, 100 * (d + 1), d < 2 ? rows.Count + 2 : 0, p == 0 && c == 0 && d == 0 ? (int)Achievement_State.Shown : (int)Achievement_State.Hidden });
            for (int i = 0; i < challenges.Length; i++)
            {
                var challenge = challenges[i];
                bool higher_tier = i > 0 && challenges[i - 1][4] == 1;
                rows.Add(new[] { challenge[0], 0, 0, challenge[1], challenge[2], challenge[3], challenge[4] == 1 ? rows.Count + 2 : 0, higher_tier ? (int)Achievement_State.Hidden : (int)Achievement_State.Shown });
            }

            achievement_type = rows.Select(r => r[0]).ToArray();
            achievement_pandemic = rows.Select(r => r[1]).ToArray();
            achievement_country = rows.Select(r => r[2]).ToArray();
            achievement_difficulty = rows.Select(r => r[3]).ToArray();
            achievement_requirement = rows.Select(r => r[4]).ToArray();
            achievement_reward = rows.Select(r => r[5]).ToArray();
            achievement_show = rows.Select(r => r[6]).ToArray();
            achievement_state = rows.Select(r => r[7]).ToArray();
            // The locked pandemic's achievements stay disabled
            achievement_enabled = rows.Select(r => r[0] != 0 || r[1] != 5).ToArray();
        }
    }
}
