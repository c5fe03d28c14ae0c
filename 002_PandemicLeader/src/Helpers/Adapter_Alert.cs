/*
 * Shows a list of game alerts as rows, each with a title and an action text. A RecyclerView asks
 * OnCreateViewHolder for a row, which is inflated from adapter_alert and wrapped in a holder that
 * looks up its views once. OnBindViewHolder then fills that holder from the list entry at the
 * given position. An alert whose State is false stays in the list but is drawn with zero height.
 * Because the list is held by reference, the caller must notify the adapter after it changes.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static Android.Graphics.Bitmap;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Alert : RecyclerView.Adapter
    {
        /// <summary>
        /// Held by reference, so changes the caller makes are seen on the next bind.
        /// </summary>
        List<Game.Alert> items;

        public Adapter_Alert(List<Game.Alert> _items)
        {
            items = _items;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_alert, parent, false);
            var vh = new Adapter_AlertViewHolder(itemView);

            return vh;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];

            var holder = viewHolder as Adapter_AlertViewHolder;

            holder.t_alert_title.Text = item.Title;
            holder.t_alert_action.Text = item.Action;

            var param = holder.ItemView.LayoutParameters;

            // Holders are recycled, so both branches must set the height. Otherwise a row
            // collapsed for one alert would stay collapsed when reused for another.
            if (item.State)
            {
                param.Height = ViewGroup.LayoutParams.WrapContent;
            }
            else
            {
                // Zero height hides the row without removing it, so positions still match indexes
                // in items.
                param.Height = 0;
            }

            // Assigning the params back is what asks the view to lay itself out again; editing the
            // object alone may not take effect.
            holder.ItemView.LayoutParameters = param;
        }
        public override int ItemCount => items.Count;
    }
    public class Adapter_AlertViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_alert_title;
        public TextView t_alert_action;
        public View v_alert_bg;

        public Adapter_AlertViewHolder(View itemView) : base(itemView)
        {
            t_alert_title = itemView.FindViewById<TextView>(Resource.Id.t_alert_title);
            t_alert_action = itemView.FindViewById<TextView>(Resource.Id.t_alert_action);
            v_alert_bg = itemView.FindViewById<View>(Resource.Id.v_alert_bg);
        }
    }
}
