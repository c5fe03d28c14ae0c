/*
 * Shows state requirements as icons with progress bars. Rows are inflated from adapter_state_req.
 * Each row takes its icon from Data.state_req by the entry's Type, and its bar value from
 * Progress. A tap anywhere on a row raises ItemClick with that row's view and position. Since the
 * list is public and held by reference, callers that change it must notify the adapter.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;
using System;
using System.Collections.Generic;

namespace Pandemic_Leader.Helpers
{
    public class Adapter_State_Req : RecyclerView.Adapter
    {
        public List<State_Requirement> items;

        public event EventHandler<Adapter_State_ReqClickEventArgs> ItemClick;

        public Adapter_State_Req(List<State_Requirement> _items)
        {
            items = _items;
        }

        public override int ItemCount => items.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_state_req, parent, false);
            var vh = new Adapter_State_ReqViewHolder(itemView, OnClick);

            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];
            var holder = viewHolder as Adapter_State_ReqViewHolder;
            // Type must be a valid index into Data.state_req.
            holder.i_req.SetImageResource(Data.state_req[item.Type]);
            // Only Progress is set here, so the bar's maximum comes from the layout.
            holder.pb_req.Progress = item.Progress;
        }

        void OnClick(Adapter_State_ReqClickEventArgs args)
        {
            if (ItemClick != null) ItemClick(this, args);
        }
    }
    public class Adapter_State_ReqViewHolder : RecyclerView.ViewHolder
    {
        public ImageView i_req;
        public ProgressBar pb_req;
        public Adapter_State_ReqViewHolder(View itemView, Action<Adapter_State_ReqClickEventArgs> clickListener) : base(itemView)
        {
            i_req = itemView.FindViewById<ImageView>(Resource.Id.i_state_req);
            pb_req = itemView.FindViewById<ProgressBar>(Resource.Id.pb_state_req);
            // The whole row is clickable. The position is read at tap time and can be -1 when the
            // holder is not bound.
            itemView.Click += (sender, e) => clickListener(new Adapter_State_ReqClickEventArgs { View = itemView, Position = this.BindingAdapterPosition });
        }
    }

    public class Adapter_State_ReqClickEventArgs : EventArgs
    {
        public View View { get; set; }
        public int Position { get; set; }
    }
}
