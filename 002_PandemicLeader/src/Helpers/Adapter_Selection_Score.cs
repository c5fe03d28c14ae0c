/*
 * Shows a list of selections, each as a title next to an image, in a RecyclerView; rows are not
 * clickable. Binding copies Title into the text view and Image into the image view.
 */
using System.Collections.Generic;

using Android.Views;

using AndroidX.RecyclerView.Widget;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Selection_Score : RecyclerView.Adapter
    {
        /////////////////////////////////////////////////////////////////////

        List<Game.Selection> items;

        /////////////////////////////////////////////////////////////////////

        public Adapter_Selection_Score(List<Game.Selection> _items)
        {
            items = _items;
        }

        /////////////////////////////////////////////////////////////////////

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;
            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_selection_score, parent, false);
            Adapter_Selection_ScoreViewHolder vh = new Adapter_Selection_ScoreViewHolder(itemView);
            return vh;
        }

        /////////////////////////////////////////////////////////////////////

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            // RecyclerView passes a position below ItemCount, so it indexes the list directly.
            Game.Selection item = items[position];

            Adapter_Selection_ScoreViewHolder hold = viewHolder as Adapter_Selection_ScoreViewHolder;

            hold.t_selection.Text = item.Title;
            // Image must be a drawable resource id, which SetImageResource loads.
            hold.i_selection.SetImageResource(item.Image);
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
