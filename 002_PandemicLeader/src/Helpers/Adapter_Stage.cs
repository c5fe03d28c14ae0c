/*
 * Lists stage names and highlights the selected ones. items and selections are parallel arrays
 * read at the same position, and type picks the highlight colour for the whole list. Binding
 * writes the name, then makes a selected row bold and coloured and an unselected row normal and
 * light gray.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Stage : RecyclerView.Adapter
    {
        /////////////////////////////////////////////////////////////////////

        string[] items;
        /// <summary>
        /// Must be at least as long as items, since ItemCount uses items.Length and binding indexes
        /// both arrays with the same position.
        /// </summary>
        bool[] selections;

        /// <summary>
        /// 0, 1 or 2 choose orange, yellow or lawn green for selected rows.
        /// </summary>
        int type;

        /////////////////////////////////////////////////////////////////////

        public Adapter_Stage(string[] _items, bool[] _selections, int _type)
        {
            items = _items;
            selections = _selections;

            type = _type;
        }

        /////////////////////////////////////////////////////////////////////

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;
            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_stage, parent, false);
            Adapter_StageViewHolder vh = new Adapter_StageViewHolder(itemView);
            return vh;
        }

        /////////////////////////////////////////////////////////////////////

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];
            var select = selections[position];

            Adapter_StageViewHolder hold = viewHolder as Adapter_StageViewHolder;

            hold.t_stage.Text = item;

            if (select == true)
            {
                hold.t_stage.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);

                // Any other type sets only bold and leaves the colour alone, so a recycled row
                // keeps its previous colour, for example light gray from an unselected bind.
                switch (type)
                {
                    case 0:
                        hold.t_stage.SetTextColor(Android.Graphics.Color.Orange);
                        break;
                    case 1:
                        hold.t_stage.SetTextColor(Android.Graphics.Color.Yellow);
                        break;
                    case 2:
                        hold.t_stage.SetTextColor(Android.Graphics.Color.LawnGreen);
                        break;
                }
            }
            else
            {
                // Both colour and typeface are reset because the holder may have shown a selected
                // row before.
                hold.t_stage.SetTextColor(Android.Graphics.Color.LightGray);
                hold.t_stage.SetTypeface(null, Android.Graphics.TypefaceStyle.Normal);
            }
        }

        /////////////////////////////////////////////////////////////////////

        public override int ItemCount
        {
            get
            {
                return items.Length;
            }
        }
    }
}
