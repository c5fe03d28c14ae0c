/*
 * Caches the text and image views of one selection row, found once by id.
 */
using Android.Views;

using AndroidX.RecyclerView.Widget;
using Android.Widget;

namespace Pandemic_Leader.Helpers
{
    public class Adapter_Selection_ScoreViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_selection;

        public ImageView i_selection;

        /// <summary>
        /// Either field is null if layout_selection_score lacks the matching id.
        /// </summary>
        public Adapter_Selection_ScoreViewHolder(View itemView) : base(itemView)
        {
            t_selection = itemView.FindViewById<TextView>(Resource.Id.t_selection_score);
            i_selection = itemView.FindViewById<ImageView>(Resource.Id.i_selection_score);
        }
    }
}
