/*
 * Binds each Ministry to a tile with its name, image, activity count and markers for activity,
 * meeting availability, assist and trade. Taps on the image, not the whole tile, become ItemClick
 * events carrying the tile's position at tap time. Binding catches RealmClosedException, which
 * Realm throws when a managed object is read after its realm has closed. In that case the tile is
 * left partly bound rather than crashing the list.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;
using Realms.Exceptions;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Ministry : RecyclerView.Adapter
    {
        List<Ministry> items;

        /// <summary>
        /// Raised only from taps on the ministry image.
        /// </summary>
        public event EventHandler<Adapter_MinistryClickEventArgs> ItemClick;

        public Adapter_Ministry(List<Ministry> _items)
        {
            items = _items;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Adapter_Ministry, parent, false);

            Adapter_MinistryViewHolder viewHolder = new Adapter_MinistryViewHolder(itemView, OnClick);

            return viewHolder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            Ministry obj_ministry = items[position];

            Adapter_MinistryViewHolder vh = viewHolder as Adapter_MinistryViewHolder;

            // If the realm closes mid-bind, the lines already run keep their effect and the rest
            // keep whatever the reused holder showed before.
            try
            {
                vh.t_ministry_name.Text = obj_ministry.Name;
                vh.i_ministry_image.SetImageResource(obj_ministry.Image);
                // The count text and the activity marker appear only when Activity is above zero;
                // zero or a negative value hides both.
                vh.t_ministry_event.Text = obj_ministry.Activity.ToString();
                vh.t_ministry_event.Visibility = (obj_ministry.Activity > 0) ? ViewStates.Visible : ViewStates.Gone;
                vh.i_ministry_marker.Visibility = (obj_ministry.Activity > 0 ? ViewStates.Visible : ViewStates.Gone);
                // Any meeting value other than Closed shows the meeting marker.
                vh.i_ministry_meeting_marker.Visibility = (obj_ministry.Meeting != (int)MinistryMeetingAvailability.Closed) ? ViewStates.Visible : ViewStates.Gone;
                // Explicit comparison with true also works if these properties are nullable, where
                // null hides the marker.
                vh.i_assist_marker.Visibility = (obj_ministry.Assist == true ? ViewStates.Visible : ViewStates.Gone);
                vh.i_trade_marker.Visibility = (obj_ministry.Trade == true ? ViewStates.Visible : ViewStates.Gone);
            }
            catch (RealmClosedException) { }
        }

        public override int ItemCount => items.Count;

        void OnClick(Adapter_MinistryClickEventArgs args) => ItemClick?.Invoke(this, args);
    }

    public class Adapter_MinistryViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_ministry_name;
        public ImageView i_ministry_image;
        public TextView t_ministry_event;
        public ImageView i_assist_marker;
        public ImageView i_trade_marker;
        public ImageView i_ministry_marker;
        public ImageView i_ministry_meeting_marker;

        public Adapter_MinistryViewHolder(View itemView, Action<Adapter_MinistryClickEventArgs> clickListener)
            : base(itemView)
        {
            t_ministry_name = itemView.FindViewById<TextView>(Resource.Id.t_country_select_correlation_name);
            i_ministry_image = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_ministry);
            t_ministry_event = itemView.FindViewById<TextView>(Resource.Id.t_country_select_correlation_event);
            i_assist_marker = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_ministry_assist_marker);
            i_trade_marker = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_ministry_trade_marker);
            i_ministry_marker = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_country_marker);
            i_ministry_meeting_marker = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_ministry_meeting_marker);

            // Only the image is clickable; the position is read at tap time so it stays right
            // after the holder is reused.
            i_ministry_image.Click += (sender, e) => clickListener(new Adapter_MinistryClickEventArgs { View = itemView, Position = BindingAdapterPosition });
        }
    }

    /// <summary>
    /// View is the whole tile's root even though the tap was on its image.
    /// </summary>
    public class Adapter_MinistryClickEventArgs : EventArgs
    {
        public View View { get; set; }
        public int Position { get; set; }
    }
}
