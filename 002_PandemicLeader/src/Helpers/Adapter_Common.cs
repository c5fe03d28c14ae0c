/*
 * Shows a list of adjustable settings, each with a title, detail, value with unit, optional icon
 * and a SeekBar. OnBindViewHolder turns each item's range and step size into seek-bar steps. When
 * the user drags a bar, the holder's listener calls the adapter's OnProgressChange. That method
 * raises ProgressChange with the row position and the new step index. Whoever handles the event
 * must turn the step index back into a value and update the list.
 */
using Android.Content;
using Android.Graphics;
using Android.Speech;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Pandemic_Leader.Helpers.Game_Custom;
using System;
using System.Collections.Generic;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Common : RecyclerView.Adapter
    {
        List<Common> items;

        public event EventHandler<Adapter_CommonOnChangeEventArgs> ProgressChange;

        public Adapter_Common(List<Common> _items)
        {
            items = _items;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_common, parent, false);
            // The holder gets the adapter's private forwarder, so seek-bar changes reach
            // ProgressChange subscribers.
            var vh = new Adapter_CommonViewHolder(itemView, OnProgressChange);

            return vh;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];

            var holder = viewHolder as Adapter_CommonViewHolder;

            holder.t_title.Text = item.Title;
            holder.t_detail.Text = item.Detail;
            holder.t_value.Text = item.Value.ToString() + item.Unit;
            // An Image of 0 means no icon. The view is then made Invisible rather than Gone, so it
            // still takes up its space in the layout.
            if (item.Image != 0)
            {
                holder.i_common.SetImageResource(item.Image);
            }
            holder.i_common.Visibility = item.Image == 0 ? ViewStates.Invisible : ViewStates.Visible;
            // Type picks the bar's drawable. Any Type other than 0, 1 or 2 keeps whatever drawable
            // the recycled holder had before.
            if (item.Type == 0)
            {
                holder.sb_value.ProgressDrawable = ContextCompat.GetDrawable(holder.sb_value.Context, Resource.Drawable.adphorns);
            }
            else if (item.Type == 1)
            {
                holder.sb_value.ProgressDrawable = ContextCompat.GetDrawable(holder.sb_value.Context, Resource.Drawable.adresource);
            }
            else if (item.Type == 2)
            {
                holder.sb_value.ProgressDrawable = ContextCompat.GetDrawable(holder.sb_value.Context, Resource.Drawable.adstate);
            }
            // The bar counts steps, not raw values, using integer division, so Step_Size must not
            // be zero. For example, a range of 0 to 100 with step 5 gives Max 20, and a Value of
            // 35 gives Progress 7.
            holder.sb_value.Max = (item.Range_Max - item.Range_Min) / item.Step_Size;
            holder.sb_value.Progress = (item.Value - item.Range_Min) / item.Step_Size;
        }
        public override int ItemCount => items.Count;

        void OnProgressChange(Adapter_CommonOnChangeEventArgs args)
        {
            if (ProgressChange != null) ProgressChange(this, args);
        }
    }

    public class Adapter_CommonViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_title;
        public TextView t_detail;
        public TextView t_value;
        public SeekBar sb_value;
        public ImageView i_common;

        public Adapter_CommonViewHolder(View itemView, Action<Adapter_CommonOnChangeEventArgs> progresschanged) : base(itemView)
        {
            t_title = itemView.FindViewById<TextView>(Resource.Id.t_adapter_custom_title);
            t_detail = itemView.FindViewById<TextView>(Resource.Id.t_adapter_custom_detail);
            t_value = itemView.FindViewById<TextView>(Resource.Id.t_adapter_custom_value);
            sb_value = itemView.FindViewById<SeekBar>(Resource.Id.sb_adapter_custom_value);
            i_common = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_custom);

            sb_value.ProgressChanged += delegate (object sender, SeekBar.ProgressChangedEventArgs e)
            {
                // Setting Progress during binding also raises ProgressChanged. The IsShown check
                // keeps changes made while the bar is not on screen from being forwarded.
                if (sb_value.IsShown)
                {
                    // Value is the step index, not the item's Value. BindingAdapterPosition can be
                    // -1 if the holder is no longer bound.
                    progresschanged(new Adapter_CommonOnChangeEventArgs { Position = this.BindingAdapterPosition, Value = e.Progress });
                }
            };
        }
    }

    public class Adapter_CommonOnChangeEventArgs : EventArgs
    {
        public int Value { get; set; }
        public int Position { get; set; }
    }
}
