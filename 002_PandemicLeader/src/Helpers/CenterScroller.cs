using Android.Content;
using AndroidX.RecyclerView.Widget;

namespace Pandemic_Leader.Helpers
{
    /// <summary>
    /// Smooth scroller that stops with the target row in the middle of the list (horizontal
    /// lists).
    /// </summary>
    public class CenterScroller : LinearSmoothScroller
    {
        public CenterScroller(Context context) : base(context) { }

        /// <summary>
        /// Moves the row's centre onto the list's centre, whatever the snap preference.
        /// </summary>
        public override int CalculateDtToFit(int viewStart, int viewEnd, int boxStart, int boxEnd, int snapPreference)
        {
            return (boxStart + boxEnd) / 2 - (viewStart + viewEnd) / 2;
        }
    }

    /// <summary>
    /// The same centring for vertical lists: LinearSmoothScroller fits whichever axis the list
    /// scrolls along through CalculateDtToFit.
    /// </summary>
    public class V_CenterScroller : CenterScroller
    {
        public V_CenterScroller(Context context) : base(context) { }
    }
}
