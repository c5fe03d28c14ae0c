/*
 * Shows achievements as world cards. Each card has the achievement's detail as its title, a
 * five-digit reward, pandemic, country and difficulty images, a background marking completion and
 * an animated star. Taps go from the holder's click lambda through OnClick to ItemClick, as in the
 * challenge list.
 */
using System;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Graphics.Drawables;

namespace Pandemic_Leader.Helpers
{
    class Adapter_World : RecyclerView.Adapter
    {
        /////////////////////////////////////////////////////////////////////

        List<Game.Achievement> items;
        public event EventHandler<Adapter_WorldClickEventArgs> ItemClick;

        /////////////////////////////////////////////////////////////////////

        public Adapter_World(List<Game.Achievement> _items)
        {
            items = _items;
        }

        /////////////////////////////////////////////////////////////////////

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;
            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_world, parent, false);
            Adapter_WorldViewHolder vh = new Adapter_WorldViewHolder(itemView, OnClick);
            return vh;
        }

        /////////////////////////////////////////////////////////////////////

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            Game.Achievement item = items[position];
            Adapter_WorldViewHolder hold = viewHolder as Adapter_WorldViewHolder;

            // The title view gets Detail; Title is not shown.
            hold.t_title.Text = item.Detail;
            hold.t_point.Text = item.Reward.ToString("D5");

            // Pandemic, Country and Difficulty are used as zero-based indices here, unlike the
            // minus one in Adapter_Unlock, so 0 selects the first image.
            hold.i_pandemic.SetImageResource(Data.pandemic_image[item.Pandemic]);
            hold.i_country.SetImageResource(Data.country_image[item.Country]);
            hold.i_difficulty.SetImageResource(Data.difficulty_image[item.Difficulty]);

            // Both branches set a background, so a recycled card drops the completed look.
            if (item.IsComplete == true)
            {
                hold.v_bg.SetBackgroundResource(Resource.Drawable.bg_mission_complete);
            }
            else
            {
				hold.v_bg.SetBackgroundResource(Resource.Drawable.bg_mission);
			}

            // Throws InvalidCastException if the star's background is not an AnimationDrawable.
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

        void OnClick(Adapter_WorldClickEventArgs args)
        {
            // Does nothing when ItemClick has no handlers.
            ItemClick?.Invoke(this, args);
        }
    }
}
