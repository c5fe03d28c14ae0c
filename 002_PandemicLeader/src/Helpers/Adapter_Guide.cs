/*
 * Shows a list of guide entries, each a block of text with an optional image. Rows are inflated
 * from adapter_guide. Each row is filled from the Guide at its position. An Image of 0 means no
 * picture, and the image view is then removed from the layout.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;
using System.Collections.Generic;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Guide : RecyclerView.Adapter
    {
        List<Guide> items;

        public Adapter_Guide(List<Guide> _items)
        {
            items = _items;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_guide, parent, false);
            var vh = new Adapter_GuideViewHolder(itemView);

            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];

            var holder = viewHolder as Adapter_GuideViewHolder;

            holder.t_guide.Text = item.Detail;
            if (item.Image == 0)
            {
                // Gone removes the image's space, so text-only entries sit tight.
                holder.i_guide.Visibility = ViewStates.Gone;
                // Clearing the drawable stops a recycled holder from keeping the previous entry's
                // picture.
                holder.i_guide.SetImageDrawable(null);
            }
            else
            {
                // Setting Visible again is needed because a recycled holder may have been set to
                // Gone.
                holder.i_guide.Visibility = ViewStates.Visible;
                holder.i_guide.SetImageResource(item.Image);
            }
        }

        public override int ItemCount => items.Count;
    }

    public class Adapter_GuideViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_guide;
        public ImageView i_guide;

        public Adapter_GuideViewHolder(View itemView) : base(itemView)
        {
            t_guide = itemView.FindViewById<TextView>(Resource.Id.t_guide);
            i_guide = itemView.FindViewById<ImageView>(Resource.Id.i_guide);
        }
    }
}
