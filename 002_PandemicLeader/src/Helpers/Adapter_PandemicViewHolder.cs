/*
 * Holds the single text view of a pandemic characteristic row, found once so binding can reuse it.
 */
using Android.Views;

using AndroidX.RecyclerView.Widget;
using Android.Widget;

namespace Pandemic_Leader.Helpers
{
    public class Adapter_PandemicViewHolder : RecyclerView.ViewHolder
    {
        /////////////////////////////////////////////////////////////////////

        public TextView t_pandemic_stat;

        /////////////////////////////////////////////////////////////////////

        public Adapter_PandemicViewHolder(View itemView) : base(itemView)
        {
            // Null if layout_pandemic_stat has no such id.
            t_pandemic_stat = itemView.FindViewById<TextView>(Resource.Id.t_pandemic_stat);
        }
    }
}
