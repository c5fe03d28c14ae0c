/*
 * Holds the views of one challenge card so binding need not search the layout each time, and turns
 * a tap on the whole card into a call to the adapter's listener.
 */
using System;

using Android.Views;

using AndroidX.RecyclerView.Widget;
using Android.Widget;

namespace Pandemic_Leader.Helpers
{
    public class Adapter_ChallengeViewHolder : RecyclerView.ViewHolder
    {
        /////////////////////////////////////////////////////////////////////

        public TextView t_title;

        public TextView t_detail;

        public TextView t_point;

        public ImageView i_star;

        public View v_bg;

        public ProgressBar p_progress;

        /////////////////////////////////////////////////////////////////////
        public Adapter_ChallengeViewHolder(View itemView, Action<Adapter_ChallengeClickEventArgs> clickListener) : base(itemView)
        {
            // FindViewById returns null when an id is missing from layout_achieve, and binding
            // would then throw on that field.
            t_title = itemView.FindViewById<TextView>(Resource.Id.t_achieve_title);
            t_detail = itemView.FindViewById<TextView>(Resource.Id.t_achieve_detail);
            t_point = itemView.FindViewById<TextView>(Resource.Id.t_achieve_point);
            i_star = itemView.FindViewById<ImageView>(Resource.Id.i_achieve);

            v_bg = itemView.FindViewById<View>(Resource.Id.v_achieve_bg);

            p_progress = itemView.FindViewById<ProgressBar>(Resource.Id.p_achieve);

            // Position is read when the tap happens, not when the holder is built, so it follows
            // rebinding; it is -1 (NO_POSITION) if the holder is no longer bound.
            itemView.Click += (sender, e) => clickListener(new Adapter_ChallengeClickEventArgs { View = itemView, Position = BindingAdapterPosition });
        }
    }
}
