/*
 * Shows state actions as icons. Each icon is greyed by a mask when the action is inactive, and a
 * marker is shown when the action has no approval. Rows are inflated from adapter_state_action.
 * Only a tap on the action icon raises ItemClick, with the row view and position. Because items is
 * public, a caller can replace or edit it, and must then notify the adapter.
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
    class Adapter_State_Action : RecyclerView.Adapter
    {
        public List<State_Action> items;

        public event EventHandler<Adapter_State_ActionClickEventArgs> ItemClick;

        public Adapter_State_Action(List<State_Action> _items)
        {
            items = _items;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_state_action, parent, false);
            var vh = new Adapter_State_ActionViewHolder(itemView, OnClick);

            return vh;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];
            var holder = viewHolder as Adapter_State_ActionViewHolder;
            // Type is used as an index into Data.state_action_image, so it must be within that
            // array.
            holder.i_action.SetImageResource(Data.state_action_image[item.Type]);
            // TooltipText exists only from API 26 (Oreo), so older devices get no tooltip.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O) holder.i_action.TooltipText = item.Name;
            // The mask covers inactive actions and is removed for active ones.
            holder.v_mask.Visibility = item.Active ? ViewStates.Gone : ViewStates.Visible;
            // The approval indicator is shown only when Approval is false.
            holder.i_approval.Visibility = item.Approval ? ViewStates.Gone : ViewStates.Visible;
        }
        public override int ItemCount => items.Count;

        void OnClick(Adapter_State_ActionClickEventArgs args)
        {
            if (ItemClick != null) ItemClick(this, args);
        }
    }
    public class Adapter_State_ActionViewHolder : RecyclerView.ViewHolder
    {
        public ImageView i_action;
        public ImageView i_approval;
        public View v_mask;

        public Adapter_State_ActionViewHolder(View itemView, Action<Adapter_State_ActionClickEventArgs> clickListener) : base(itemView)
        {
            i_action = itemView.FindViewById<ImageView>(Resource.Id.i_state_action);
            i_approval = itemView.FindViewById<ImageView>(Resource.Id.i_state_approval);
            v_mask = itemView.FindViewById<View>(Resource.Id.v_state_action_mask);
            // The listener is on the icon, not the whole row, so taps elsewhere in the row do
            // nothing. BindingAdapterPosition can be -1 if the holder is not bound.
            i_action.Click += (sender, e) => clickListener(new Adapter_State_ActionClickEventArgs { View = itemView, Position = this.BindingAdapterPosition });
        }
    }

    public class Adapter_State_ActionClickEventArgs : EventArgs
    {
        public View View { get; set; }
        public int Position { get; set; }
    }
}
