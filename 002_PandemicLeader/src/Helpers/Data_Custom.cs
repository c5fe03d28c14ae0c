/*
 * Holds the fixed slider settings for a custom game in five groups: pandemic, initial country
 * values, country stats, starting stock and daily production. Each group is a set of parallel
 * arrays indexed by slider row. Within a group every array has the same length (4, 6, 9, 4 and 3
 * entries), so a row's default, bounds, step, image and unit are all read at one shared index.
 */
namespace Pandemic_Leader.Helpers
{
    /// <summary>
    /// Sliders of the custom game setup: default, range, step, image (0 none), unit and bar type
    /// (0-2) per row, in the order of their string arrays.
    /// </summary>
    public static class Data_Custom
    {
        // Detection (%), transmission (per 1000), mortality (%), mutation
        public static readonly int[] pandemic_default = { 10, 50, 3, 10 };
        /// <summary>
        /// Every default and maximum in this file sits on the grid min + k × step. For
        /// transmission, 50 = 20 + 3 × 10 and 200 = 20 + 18 × 10, which gives 19 grid points. A
        /// change to min or step should keep that true.
        /// </summary>
        public static readonly int[] pandemic_min = { 0, 20, 1, 0 };
        public static readonly int[] pandemic_max = { 50, 200, 20, 50 };
        public static readonly int[] pandemic_step = { 5, 10, 1, 5 };
        public static readonly int[] pandemic_image = { Resource.Drawable.factor_screening, Resource.Drawable.factor_awareness, Resource.Drawable.resource_ventilators, Resource.Drawable.waning_crescent };
        /// <summary>
        /// Non-empty units carry their own leading space, so appending one to a value gives "10 %"
        /// rather than "10%".
        /// </summary>
        public static readonly string[] pandemic_unit = { " %", "", " %", "" };
        public static readonly int[] pandemic_type = { 0, 0, 0, 0 };

        // Cash, income, popularity, minimum support, population (millions), workforce
        public static readonly int[] country_initial_default = { 1500, 10000, 60, 60, 10, 200 };
        public static readonly int[] country_initial_min = { 500, 2000, 30, 30, 1, 50 };
        public static readonly int[] country_initial_max = { 5000, 30000, 90, 90, 100, 500 };
        public static readonly int[] country_initial_step = { 100, 1000, 5, 5, 1, 10 };
        /// <summary>
        /// Cash and income share the cash image, while popularity and minimum support use 0, so
        /// they show no image.
        /// </summary>
        public static readonly int[] country_initial_image = { Resource.Drawable.resource_cash, Resource.Drawable.resource_cash, 0, 0, Resource.Drawable.country_earth, Resource.Drawable.resource_workforce };
        public static readonly string[] country_initial_unit = { " B", " M", " %", " %", " M", "" };
        public static readonly int[] country_initial_type = { 1, 1, 1, 1, 1, 1 };

        // The nine country stats; the type is the stat's type (see Data.country_stat_type)
        public static readonly int[] country_stat_default = { 50, 50, 50, 50, 50, 50, 50, 50, 50 };
        public static readonly int[] country_stat_min = { 10, 10, 10, 10, 10, 10, 10, 10, 10 };
        public static readonly int[] country_stat_max = { 90, 90, 90, 90, 90, 90, 90, 90, 90 };
        public static readonly int[] country_stat_step = { 5, 5, 5, 5, 5, 5, 5, 5, 5 };
        public static readonly int[] country_stat_image = { 0, 0, 0, 0, 0, 0, 0, 0, 0 };
        public static readonly string[] country_stat_unit = { "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Only the fourth stat uses bar type 0, unlike the pandemic rows, which are all type 0,
        /// and the initial rows, which are all type 1.
        /// </summary>
        public static readonly int[] country_stat_type = { 1, 1, 2, 0, 1, 1, 1, 2, 2 };

        // Starting factors 3-6: isolation beds, masks, medicines, ventilators
        public static readonly int[] country_stock_default = { 40, 40, 40, 30 };
        public static readonly int[] country_stock_min = { 10, 10, 10, 10 };
        public static readonly int[] country_stock_max = { 90, 90, 90, 90 };
        public static readonly int[] country_stock_step = { 5, 5, 5, 5 };
        /// <summary>
        /// Same order as the defaults: ventilators start at 30 while beds, masks and medicines
        /// start at 40.
        /// </summary>
        public static readonly int[] country_stock_image = { Resource.Drawable.factor_beds, Resource.Drawable.resource_masks, Resource.Drawable.resource_medicines, Resource.Drawable.resource_ventilators };
        public static readonly string[] country_stock_unit = { "", "", "", "" };

        // Daily production of masks, medicines, ventilators
        public static readonly int[] country_production_default = { 5, 5, 0 };
        /// <summary>
        /// A min of 0 lets any product's daily output be set to nothing; ventilators already start
        /// there.
        /// </summary>
        public static readonly int[] country_production_min = { 0, 0, 0 };
        public static readonly int[] country_production_max = { 50, 50, 50 };
        public static readonly int[] country_production_step = { 5, 5, 5 };
        public static readonly int[] country_production_image = { Resource.Drawable.resource_masks, Resource.Drawable.resource_medicines, Resource.Drawable.resource_ventilators };
        public static readonly string[] country_production_unit = { "", "", "" };
    }
}
