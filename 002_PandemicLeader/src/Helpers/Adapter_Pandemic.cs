/*
 * Lists pandemic characteristics as text rows whose background reflects each one's state, with no
 * click handling. OnCreateViewHolder inflates layout_pandemic_stat, and OnBindViewHolder writes
 * the title and chooses the background from State.
 */
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using static Pandemic_Leader.Helpers.Game;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Pandemic : RecyclerView.Adapter
    {
        /////////////////////////////////////////////////////////////////////

        List<Game.Pandemic_Chars> items;

        /////////////////////////////////////////////////////////////////////

        public Adapter_Pandemic(List<Game.Pandemic_Chars> _items)
        {
            // The list is kept by reference, and ItemCount and binding read it on each call.
            items = _items;
        }

        /////////////////////////////////////////////////////////////////////

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;
            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_pandemic_stat, parent, false);
            Adapter_PandemicViewHolder vh = new Adapter_PandemicViewHolder(itemView);
            return vh;
        }

        /////////////////////////////////////////////////////////////////////

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            Game.Pandemic_Chars item = items[position];
            Adapter_PandemicViewHolder hold = viewHolder as Adapter_PandemicViewHolder;

            hold.t_pandemic_stat.Text = item.Title;

            // State 0 uses the plain report background and 1 the alert one. Any other value,
            // including negatives and numbers above 2, uses the alarm one. Every branch sets a
            // background, so a recycled row never keeps an old one.
            if (item.State ==  0)
            {
                hold.t_pandemic_stat.SetBackgroundResource(Resource.Drawable.bg_report);
            }
            else if (item.State == 1)
            {
                hold.t_pandemic_stat.SetBackgroundResource(Resource.Drawable.bg_report_alert);
            }
            else
            {
				hold.t_pandemic_stat.SetBackgroundResource(Resource.Drawable.bg_report_Alarm);
			}
        }

        /////////////////////////////////////////////////////////////////////

        public override int ItemCount
        {
            get
            {
                return items.Count;
            }
        }
    }
}
