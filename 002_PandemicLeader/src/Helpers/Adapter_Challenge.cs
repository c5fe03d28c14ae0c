/*
 * Shows a list of achievements as challenge cards in a RecyclerView and reports taps on them.
 * OnCreateViewHolder inflates one card layout and hands the view holder this adapter's OnClick, so
 * a tap travels from the holder's click lambda through OnClick to the public ItemClick event.
 * OnBindViewHolder copies one achievement's title, detail and reward into the card. It then picks
 * the completed or plain background, shows a progress bar only for types 1 to 8 and starts the
 * star's frame animation. The adapter keeps and reads the list it was given and never copies it.
 */
using System;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Challenge : RecyclerView.Adapter
    {
        /////////////////////////////////////////////////////////////////////

        List<Game.Achievement> items;
        /// <summary>
        /// Raised with the card view and its adapter position when a card is tapped.
        /// </summary>
        public event EventHandler<Adapter_ChallengeClickEventArgs> ItemClick;

        /////////////////////////////////////////////////////////////////////

        public Adapter_Challenge(List<Game.Achievement> _items)
        {
            items = _items;
        }

        /////////////////////////////////////////////////////////////////////

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;
            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_achieve, parent, false);
            // The holder gets OnClick rather than the event, so handlers added to ItemClick after
            // the holder is made still receive taps.
            Adapter_ChallengeViewHolder vh = new Adapter_ChallengeViewHolder(itemView, OnClick);
            return vh;
        }

        /////////////////////////////////////////////////////////////////////

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
			Game.Achievement item = items[position];

            Adapter_ChallengeViewHolder hold = viewHolder as Adapter_ChallengeViewHolder;

            hold.t_title.Text = item.Title;
            hold.t_detail.Text = item.Detail;

            // D5 pads to at least five digits: a reward of 42 shows as 00042, while 123456 stays
            // 123456.
            hold.t_point.Text = item.Reward.ToString("D5");

            // Both branches set a background because holders are recycled; without the else a card
            // could keep the completed look of an earlier item.
            if (item.IsComplete == true)
            {
                hold.v_bg.SetBackgroundResource(Resource.Drawable.bg_mission_complete);
			}
			else
            {
				hold.v_bg.SetBackgroundResource(Resource.Drawable.bg_mission);
			}
            // Only types 1 to 8 track a count; for example Requirement 10 and Counter 4 fill the
            // bar to 40 percent. Other types hide the bar with Gone so it takes no space.
            if (item.Type > 0 && item.Type < 9)
            {
				hold.p_progress.Visibility = ViewStates.Visible;
				hold.p_progress.Max = item.Requirement;
				hold.p_progress.Progress = item.Counter;
			}
            else
            {
				hold.p_progress.Visibility = ViewStates.Gone;
			}

            // The cast throws InvalidCastException if the star's background is not an
            // AnimationDrawable; Start is called on every bind.
            AnimationDrawable frameAnimation = (AnimationDrawable)hold.i_star.Background;
            frameAnimation.Start();
        }

        /////////////////////////////////////////////////////////////////////

        public override int ItemCount
        {
            get
            {
                return items.Count;
            }
        }

        /////////////////////////////////////////////////////////////////////

        void OnClick(Adapter_ChallengeClickEventArgs args)
        {
            // The null-conditional call does nothing when ItemClick has no handlers.
            ItemClick?.Invoke(this, args);
        }
    }
}
