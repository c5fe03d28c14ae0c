/*
 * Caches the views of one world card and turns a tap on the whole card into a call to the
 * adapter's listener.
 */
using System;
using Android.Views;

using AndroidX.RecyclerView.Widget;
using Android.Widget;

namespace Pandemic_Leader.Helpers
{
    public class Adapter_WorldViewHolder : RecyclerView.ViewHolder
    {
        /////////////////////////////////////////////////////////////////////

        public TextView t_title;

        public TextView t_point;

        public ImageView i_pandemic;

        public ImageView i_country;

        public ImageView i_difficulty;

        /// <summary>
        /// The star's background holds the frame animation started on each bind.
        /// </summary>
        public ImageView i_star;

        public View v_bg;

        /////////////////////////////////////////////////////////////////////

        public Adapter_WorldViewHolder(View itemView, Action<Adapter_WorldClickEventArgs> clickListener) : base(itemView)
        {
            // Each lookup returns null if layout_world lacks that id.
            t_title = itemView.FindViewById<TextView>(Resource.Id.t_world_title);
            t_point = itemView.FindViewById<TextView>(Resource.Id.t_world_point);
            i_pandemic = itemView.FindViewById<ImageView>(Resource.Id.i_world_pandemic);
            i_country = itemView.FindViewById<ImageView>(Resource.Id.i_world_country);
            i_difficulty = itemView.FindViewById<ImageView>(Resource.Id.i_world_difficulty);
            i_star = itemView.FindViewById<ImageView>(Resource.Id.i_world);

            v_bg = itemView.FindViewById<View>(Resource.Id.v_world);

            // Position is taken when the tap happens; it is -1 (NO_POSITION) if the holder is no
            // longer bound, and indexing a list with -1 throws.
            itemView.Click += (sender, e) => clickListener(new Adapter_WorldClickEventArgs { View = itemView, Position = BindingAdapterPosition });
        }
    }
}
