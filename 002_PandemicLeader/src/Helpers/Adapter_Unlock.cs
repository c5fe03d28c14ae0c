/*
 * Binds unlockable items into cards that show the unlock requirement, a title built from string
 * resources and up to three images, and reports taps through ItemClick. The Pandemic, Country and
 * Difficulty values on each item are one-based and become array indices by subtracting one.
 * OnCreateViewHolder gives each holder OnClick, which raises ItemClick at tap time. Binding ends
 * by starting the star's frame animation.
 */
using System;
using System.Collections.Generic;

using Android.Views;
using Android.Widget;
using Android.Content;

using AndroidX.RecyclerView.Widget;
using Android.Graphics.Drawables;

using static Pandemic_Leader.Helpers.Game;

namespace Pandemic_Leader.Helpers
{
    /// <summary>
    /// Binds unlockable content rows. Type Selection_Type.Pandemic is a pandemic,
    /// Selection_Type.Country a country, any other value a pandemic, country and difficulty
    /// combination.
    /// </summary>
    class Adapter_Unlock : RecyclerView.Adapter
    {
        /////////////////////////////////////////////////////////////////////
        //					                                               //
        // 0. Variables						                               //
        //                                                                 //
        /////////////////////////////////////////////////////////////////////

        List<Game.Unlocker> items;
        /// <summary>
        /// Used only to read the pandemic, country and difficulty string arrays during binding.
        /// </summary>
        Context context;

        /// <summary>
        /// Raised with the card view and its adapter position when a card is tapped.
        /// </summary>
        public event EventHandler<Adapter_UnlockClickEventArgs> ItemClick;

        /////////////////////////////////////////////////////////////////////
        //					                                               //
        // 1. Constructor					                               //
        //                                                                 //
        /////////////////////////////////////////////////////////////////////

        public Adapter_Unlock(List<Game.Unlocker> _items, Context _context)
        {
            items = _items;
            context = _context;
        }

        /////////////////////////////////////////////////////////////////////
        //					                                               //
        // 3. Recycler View				                                   //
        //                                                                 //
        /////////////////////////////////////////////////////////////////////

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;
            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_unlocker, parent, false);
            // Passing OnClick rather than the event lets handlers added later still receive taps
            // from existing holders.
            Adapter_UnlockViewHolder vh = new Adapter_UnlockViewHolder(itemView, OnClick);
            return vh;
        }

        /////////////////////////////////////////////////////////////////////

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            Game.Unlocker item = items[position];

            Adapter_UnlockViewHolder hold = viewHolder as Adapter_UnlockViewHolder;

            // Requirement is shown as a plain integer, with no padding.
            hold.t_points.Text = item.Requirement.ToString();

            if (item.Type == (int)Selection_Type.Pandemic)
            {
                string[] data = context.Resources.GetStringArray(Resource.Array.info_pandemic);

                // Pandemic is one-based: 1 reads data[0], while 0 or a value past the array length
                // throws IndexOutOfRangeException. The same index must also fit
                // Data.pandemic_image.
                hold.t_title.Text = data[item.Pandemic - 1];
                hold.i_unlock_1.SetImageResource(Data.pandemic_image[item.Pandemic - 1]);
            }
            else if (item.Type == (int)Selection_Type.Country)
            {
                string[] data = context.Resources.GetStringArray(Resource.Array.Challenge_Country);

                // Country is one-based in the same way, against Challenge_Country and
                // Data.country_image.
                hold.t_title.Text = data[item.Country - 1];
                hold.i_unlock_1.SetImageResource(Data.country_image[item.Country - 1]);
            }
            else
            {
                var pandemic = context.Resources.GetStringArray(Resource.Array.info_pandemic);
                var country = context.Resources.GetStringArray(Resource.Array.Challenge_Country);

                var difficulty = context.Resources.GetStringArray(Resource.Array.Difficulty);

                // Joins the three names with " : "; Pandemic 2, Country 1 and Difficulty 3 read
                // pandemic[1], country[0] and difficulty[2].
                hold.t_title.Text = pandemic[item.Pandemic - 1] + " : " + country[item.Country - 1] + " : " + difficulty[item.Difficulty - 1];

                // All three images are set here, but whether the second and third show is decided
                // after this if chain.
                hold.i_unlock_1.SetImageResource(Data.pandemic_image[item.Pandemic - 1]);
                hold.i_unlock_2.SetImageResource(Data.country_image[item.Country - 1]);
                hold.i_unlock_3.SetImageResource(Data.difficulty_image[item.Difficulty - 1]);
            }

            // Images 2 and 3 are Visible only when Type equals Selection_Type.Difficulty; for
            // every other type they are Invisible, hidden but still taking space.
            hold.i_unlock_2.Visibility = item.Type == (int)Selection_Type.Difficulty ? ViewStates.Visible : ViewStates.Invisible;
            hold.i_unlock_3.Visibility = item.Type == (int)Selection_Type.Difficulty ? ViewStates.Visible : ViewStates.Invisible;

            // Throws InvalidCastException if the star's background is not an AnimationDrawable;
            // the animation is started on each bind.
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
        //					                                               //
        // 7. On Click						                               //
        //                                                                 //
        /////////////////////////////////////////////////////////////////////

        void OnClick(Adapter_UnlockClickEventArgs args)
        {
            // The null-conditional call does nothing when ItemClick has no handlers.
            ItemClick?.Invoke(this, args);
        }
    }
}
