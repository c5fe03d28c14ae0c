/*
 * Caches the title, requirement, three unlock images and star of one unlock card, and routes a tap
 * on the card to the adapter's listener.
 */
using System;
using Android.Views;

using AndroidX.RecyclerView.Widget;
using Android.Widget;

namespace Pandemic_Leader.Helpers
{
    public class Adapter_UnlockViewHolder : RecyclerView.ViewHolder
    {

        public TextView t_title;

        public TextView t_points;

        public ImageView i_unlock_1;

        public ImageView i_unlock_2;

        public ImageView i_unlock_3;

        /// <summary>
        /// Its background, not its image, holds the frame animation that the adapter starts.
        /// </summary>
        public ImageView i_star;
        public Adapter_UnlockViewHolder(View itemView, Action<Adapter_UnlockClickEventArgs> clickListener) : base(itemView)
        {
            t_title = itemView.FindViewById<TextView>(Resource.Id.t_unlocker_title);
            t_points = itemView.FindViewById<TextView>(Resource.Id.t_unlocker_requirement);
            i_unlock_1 = itemView.FindViewById<ImageView>(Resource.Id.i_unlocker_1);
            i_unlock_2 = itemView.FindViewById<ImageView>(Resource.Id.i_unlocker_2);
            i_unlock_3 = itemView.FindViewById<ImageView>(Resource.Id.i_unlocker_3);
            i_star = itemView.FindViewById<ImageView>(Resource.Id.i_unlocker);

            // The position is read at tap time, so it tracks rebinding; it is -1 (NO_POSITION)
            // when the holder is not bound.
            itemView.Click += (sender, e) => clickListener(new Adapter_UnlockClickEventArgs { View = itemView, Position = BindingAdapterPosition });
        }
    }
}
