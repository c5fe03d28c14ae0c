/*
 * Caches the one text view of a stage row, found once by id.
 */
using Android.Views;

using AndroidX.RecyclerView.Widget;
using Android.Widget;

namespace Pandemic_Leader.Helpers
{
    public class Adapter_StageViewHolder : RecyclerView.ViewHolder
    {
        /////////////////////////////////////////////////////////////////////

        public TextView t_stage;

        /////////////////////////////////////////////////////////////////////

        public Adapter_StageViewHolder(View itemView) : base(itemView)
        {
            // Null if layout_stage lacks t_stage.
            t_stage = itemView.FindViewById<TextView>(Resource.Id.t_stage);
        }
    }
}
