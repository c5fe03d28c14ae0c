// Stand-in for AndroidX.ConstraintLayout.Widget: ConstraintLayout (a plain view group) and
// ConstraintSet, which keeps the constraints it is given and hands them to the layout as state only.
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.ConstraintLayout.Widget
{
	[Register("androidx/constraintlayout/widget/ConstraintLayout")]
	public class ConstraintLayout : ViewGroup
	{
		public ConstraintLayout(Context context) : base(context) { }

		/// <summary>Constraints last applied by a ConstraintSet: (view id, side) -> (other id, its side, margin); ratios by (view id, 0).</summary>
		internal Dictionary<(int, int), object> Constraints = new Dictionary<(int, int), object>();
	}

	public class ConstraintSet : Java.Lang.Object
	{
		public const int Left = 1;
		public const int Right = 2;
		public const int Top = 3;
		public const int Bottom = 4;

		Dictionary<(int, int), object> constraints = new Dictionary<(int, int), object>();

		public void Clone(ConstraintLayout constraintLayout) { constraints = new Dictionary<(int, int), object>(constraintLayout.Constraints); }

		public void Connect(int startID, int startSide, int endID, int endSide, int margin) { constraints[(startID, startSide)] = (endID, endSide, margin); }

		public void SetDimensionRatio(int viewId, string ratio) { constraints[(viewId, 0)] = ratio; }

		public void ApplyTo(ConstraintLayout constraintLayout) { constraintLayout.Constraints = new Dictionary<(int, int), object>(constraints); }
	}
}
