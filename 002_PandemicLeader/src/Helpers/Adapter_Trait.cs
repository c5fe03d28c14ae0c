/*
 * Lists traits that can be selected and upgraded up to level 3. The title shows the level as a
 * Roman numeral. The detail and upgrade texts show Impact multiplied by the current or next level.
 * Each holder wires two listeners: the upgrade button raises UpgradeClick, and a tap on the row
 * raises ItemClick, both carrying the row view and position. The adapter only displays Level and
 * Selected; changing them is left to the event handlers, which must notify the adapter.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;
using System;
using System.Collections.Generic;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Trait : RecyclerView.Adapter
    {
        List<Trait> items;
        /// <summary>
        /// Used to read the selection_types, upgrade_levels and selection_units string arrays.
        /// </summary>
        Context context;

        public event EventHandler<Adapter_TraitClickEventArgs> ItemClick;
        public event EventHandler<Adapter_UpgradeClickEventArgs> UpgradeClick;

        public Adapter_Trait(List<Trait> _items, Context _context)
        {
            items = _items;
            context = _context;
        }

        public override int ItemCount => items.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_selection, parent, false);
            var vh = new Adapter_TraitViewHolder(itemView, OnClick, OnUpgrade);

            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];

            var holder = viewHolder as Adapter_TraitViewHolder;

            holder.t_title.Text = item.Title + Get_Level(item.Level);
            // A Type of true picks entry 0 of selection_types, and false picks entry 1. The number
            // is the current effect, for example Impact 5 at Level 2 gives "10".
            holder.t_detail.Text = item.Detail + context.Resources.GetStringArray(Resource.Array.selection_types)[(item.Type) ? 0 : 1] + (item.Impact * item.Level).ToString();

            holder.i_selection.SetImageResource(item.Selected ? Resource.Drawable.selected : 0);

            // At Level 3 only upgrade_levels[0] is shown. Below that, the text is
            // upgrade_levels[1] plus the unit plus the next level's effect, for example Impact 5
            // at Level 2 gives "15".
            holder.t_upgrade.Text = item.Level == 3 ? context.Resources.GetStringArray(Resource.Array.upgrade_levels)[0] :
                                                      context.Resources.GetStringArray(Resource.Array.upgrade_levels)[1] + ": " +
                                                      context.Resources.GetStringArray(Resource.Array.selection_units)[(item.Type) ? 0 : 1] + (item.Impact * (item.Level + 1)).ToString();
            // The upgrade button disappears at Level 3. Any level above 3 also hides it, and any
            // level below 3 shows it.
            holder.b_upgrade.Visibility = item.Level < 3 ? ViewStates.Visible : ViewStates.Gone;
        }

        void OnClick(Adapter_TraitClickEventArgs args)
        {
            if (ItemClick != null) ItemClick(this, args);
        }
        void OnUpgrade(Adapter_UpgradeClickEventArgs args)
        {
            if (UpgradeClick != null) UpgradeClick(this, args);
        }

        string Get_Level(int level)
        {
            // Only 2 and 3 get their own numerals. Every other value, including 0 or 4, shows "
            // I".
            return level == 3 ? " III" : level == 2 ? " II" : " I";
        }

        public class Adapter_TraitViewHolder : RecyclerView.ViewHolder
        {
            public TextView t_title;
            public TextView t_detail;
            public TextView t_upgrade;
            public ImageView i_selection;
            public ImageButton b_upgrade;

            public Adapter_TraitViewHolder(View itemView, Action<Adapter_TraitClickEventArgs> clickListener, Action<Adapter_UpgradeClickEventArgs> upgradeListener) : base(itemView)
            {
                t_title = itemView.FindViewById<TextView>(Resource.Id.t_selection_title);
                t_detail = itemView.FindViewById<TextView>(Resource.Id.t_selection_detail);
                t_upgrade = itemView.FindViewById<TextView>(Resource.Id.t_trait_upgrade);
                i_selection = itemView.FindViewById<ImageView>(Resource.Id.i_trait_selection);
                b_upgrade = itemView.FindViewById<ImageButton>(Resource.Id.b_upgrade);
                // The upgrade button sits inside the row but raises only UpgradeClick, separate
                // from the row's ItemClick.
                b_upgrade.Click += (sender, e) => upgradeListener(new Adapter_UpgradeClickEventArgs { View = itemView, Position = this.BindingAdapterPosition });
                // BindingAdapterPosition can be -1 if the holder is not bound when tapped.
                itemView.Click += (sender, e) => clickListener(new Adapter_TraitClickEventArgs { View = itemView, Position = this.BindingAdapterPosition });
            }
        }

        public class Adapter_TraitClickEventArgs : EventArgs
        {
            public View View { get; set; }
            public int Position { get; set; }
        }
        public class Adapter_UpgradeClickEventArgs : EventArgs
        {
            public View View { get; set; }
            public int Position { get; set; }
        }
    }
}
