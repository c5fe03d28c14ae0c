namespace Pandemic_Leader
{
    public static class Constants
    {
        /// <summary>
        /// Sound index passed to Click; 1 is the one every other button passes.
        /// </summary>
        public enum Sound
        {
            Click_Normal = 1
        }
    }
}

namespace Pandemic_Leader.Helpers
{
    /// <summary>
    /// Imported by DialogFragment_Achievement; it uses no member of it.
    /// </summary>
    public static class Animation
    {
    }
}
