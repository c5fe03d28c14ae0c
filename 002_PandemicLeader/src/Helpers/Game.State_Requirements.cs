/*
 * Defines six resource kinds as an enum nested in Game.
 */
namespace Pandemic_Leader.Helpers
{
    public partial class Game
    {
        public enum State_Requirements
        {
            /// <summary>
            /// Values are implicit and count from zero, so Cash is 0 and TestKits is 5.
            /// </summary>
            Cash,
            Workforce,
            Masks,
            Medicines,
            Ventilators,
            TestKits
        }
    }
}
