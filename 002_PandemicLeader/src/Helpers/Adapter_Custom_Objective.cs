/*
 * Lists custom-game objectives, showing each one's title, detail, whether it is selected and
 * whether it is mandatory. Rows are inflated from adapter_custom_objective. Each holder wires its
 * row's Click to the adapter's OnClick. OnClick then raises ItemClick with the clicked view and
 * its position. The adapter only displays Selected and Mandatory; changing them is left to
 * ItemClick handlers, which must then notify the adapter.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Pandemic_Leader.Helpers.Game_Custom;
using System;
using System.Collections.Generic;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Custom_Objective : RecyclerView.Adapter
    {
        List<Objective> items;
        /// <summary>
        /// Kept so that OnBindViewHolder can read string arrays from resources.
        /// </summary>
        Context context;

        public event EventHandler<Adapter_Custom_ObjectiveClickEventArgs> ItemClick;

        public Adapter_Custom_Objective(List<Objective> _items, Context _context)
        {
            items = _items;
            context = _context;
        }

        public override int ItemCount => items.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_custom_objective, parent, false);
            var vh = new Adapter_Custom_ObjectiveViewHolder(itemView, OnClick);

            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];

            var holder = viewHolder as Adapter_Custom_ObjectiveViewHolder;

            holder.t_title.Text = item.Title;
            holder.t_detail.Text = item.Detail;
            // Resource id 0 clears the image, so a recycled holder does not keep the tick from an
            // earlier selected row.
            holder.i_selection.SetImageResource(item.Selected ? Resource.Drawable.selected : 0);
            // Red background for mandatory objectives, gold for optional ones.
            holder.v_mandatory.SetBackgroundResource(item.Mandatory ? Resource.Drawable.quartz_red : Resource.Drawable.quartz_gold);
            // The array is indexed by DifficultyRequirementType: Mandatory is the mandatory label
            // and Optative the optional one.
            holder.t_req.Text = context.Resources.GetStringArray(Resource.Array.custom_addon_requirements)[item.Mandatory ? (int)Game.DifficultyRequirementType.Mandatory : (int)Game.DifficultyRequirementType.Optative];
        }

        void OnClick(Adapter_Custom_ObjectiveClickEventArgs args)
        {
            // Nothing happens if no one is subscribed.
            if (ItemClick != null) ItemClick(this, args);
        }

        public class Adapter_Custom_ObjectiveViewHolder : RecyclerView.ViewHolder
        {
            public TextView t_title;
            public TextView t_detail;
            public TextView t_req;
            public ImageView i_selection;
            public View v_mandatory;

            public Adapter_Custom_ObjectiveViewHolder(View itemView, Action<Adapter_Custom_ObjectiveClickEventArgs> clickListener) : base(itemView)
            {
                t_title = itemView.FindViewById<TextView>(Resource.Id.t_adapter_custom_objective_title);
                t_detail = itemView.FindViewById<TextView>(Resource.Id.t_adapter_custom_objective_detail);
                t_req = itemView.FindViewById<TextView>(Resource.Id.t_adapter_custom_objective_req);
                i_selection = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_custom_objective_selection);
                v_mandatory = itemView.FindViewById<View>(Resource.Id.v_adapter_custom_objective);

                // The whole row is clickable. BindingAdapterPosition is read at click time, so it
                // reflects the holder's current binding and can be -1 if it has none.
                itemView.Click += (sender, e) => clickListener(new Adapter_Custom_ObjectiveClickEventArgs { View = itemView, Position = this.BindingAdapterPosition });
            }
        }

        public class Adapter_Custom_ObjectiveClickEventArgs : EventArgs
        {
            public View View { get; set; }
            public int Position { get; set; }
        }
    }
}
