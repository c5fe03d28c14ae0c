/*
 * Binds a list of Country_Chars to RecyclerView rows, each row showing one title on a background
 * chosen from its State: 0 is negative, 1 is neutral, and any other value is positive. The adapter
 * keeps the caller's list by reference and reads it on every bind and count. The view holder finds
 * its title view once, at creation, so binding only sets the text and the background.
 */
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Country : RecyclerView.Adapter
    {
        /// <summary>
        /// Shared with the caller, not copied, so the caller must notify the adapter of any change
        /// to it.
        /// </summary>
        List<Country_Chars> items;

        public Adapter_Country(List<Country_Chars> _items)
        {
            items = _items;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            // Inflates the Adapter_Stat layout, whose title id the view holder looks up;
            // attachToRoot is false because RecyclerView adds the row itself.
            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Adapter_Stat, parent, false);

            Adapter_CountryViewHolder viewHolder = new Adapter_CountryViewHolder(itemView);

            return viewHolder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            Country_Chars obj_country_char = items[position];

            Adapter_CountryViewHolder vh = viewHolder as Adapter_CountryViewHolder;

            vh.t_country_stat.Text = obj_country_char.Title;

            // Values such as 2 or -1 both fall through to the positive background.
            if(obj_country_char.State == 0)
            {
                vh.t_country_stat.SetBackgroundResource(Resource.Drawable.i_adapter_stat_negative_bg);
            }
            else if(obj_country_char.State == 1)
            {
                vh.t_country_stat.SetBackgroundResource(Resource.Drawable.i_adapter_stat_neutral_bg);
            }
            else
            {
                vh.t_country_stat.SetBackgroundResource(Resource.Drawable.i_adapter_stat_positive_bg);
            }
        }

        public override int ItemCount => items.Count;

    }

    public class Adapter_CountryViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_country_stat;

        public Adapter_CountryViewHolder(View itemView)
            : base(itemView)
        {
            t_country_stat = itemView.FindViewById<TextView>(Resource.Id.t_adapter_stat_title);
        }
    }
}
