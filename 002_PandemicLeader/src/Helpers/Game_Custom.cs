namespace Pandemic_Leader.Helpers.Game_Custom
{
    /// <summary>
    /// One slider of the custom game setup; Value = Range_Min + step * Step_Size.
    /// </summary>
    public class Common
    {
        public string Title { get; set; }
        public string Detail { get; set; }
        public int Image { get; set; }
        public int Value { get; set; }
        public int Range_Min { get; set; }
        public int Range_Max { get; set; }
        public int Step_Size { get; set; }
        public string Unit { get; set; }
        public int Type { get; set; }
    }

    /// <summary>
    /// One objective the player can pick for a custom game; Index is its position in the list.
    /// </summary>
    public class Objective
    {
        public int Index { get; set; }
        public string Title { get; set; }
        public string Detail { get; set; }
        public bool Mandatory { get; set; }
        public int Value { get; set; }
        public bool Selected { get; set; }
    }
}
