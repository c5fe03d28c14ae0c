/*
 * Shows selectable entries, each with a title, an image, a highlight when selected and a lock
 * icon, and turns taps on a whole row into ItemClick events. Lock state comes from a separate
 * Unlocker list. The unlockers matching the entry are filtered out, and the one at the row's own
 * position in that filtered list is read, so the filtered list must be in the same order as the
 * items and at least as long. A selected row's background animation is started on bind.
 * RealmClosedException is caught, leaving the row partly bound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;
using Realms.Exceptions;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Selection : RecyclerView.Adapter
    {
        List<Selection> items;
        /// <summary>
        /// Shared with the caller and filtered again on every bind; it is not copied.
        /// </summary>
        List<Unlocker> unlockers;    

        public event EventHandler<Adapter_SelectionClickEventArgs> ItemClick;

        public Adapter_Selection(List<Selection> _items, List<Unlocker> _unlockers)
        {
            items = _items;
            unlockers = _unlockers;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Adapter_Selection, parent, false);

            Adapter_SelectionViewHolder viewHolder = new Adapter_SelectionViewHolder(itemView, OnClick);

            return viewHolder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            Selection obj_selection = items[position];

            Adapter_SelectionViewHolder vh = viewHolder as Adapter_SelectionViewHolder;

            try
            {
                vh.t_selection.Text = obj_selection.Title;

                vh.i_selection.SetImageResource(obj_selection.Image);

                // The highlight view is only shown for the selected entry, so reused rows lose an
                // earlier highlight.
                vh.v_bg.Visibility = obj_selection.IsSelected ? ViewStates.Visible : ViewStates.Gone;

                // Pandemic and Country entries match unlockers by type alone: row 2 of a country
                // list reads the third country-type unlocker.
                if (obj_selection.Type == (int)Selection_Type.Pandemic || obj_selection.Type == (int)Selection_Type.Country)
                {
                    vh.i_lock.Visibility = unlockers.Where(c => c.Type == obj_selection.Type).ToList()[position].IsLocked
                                           ? ViewStates.Visible : ViewStates.Gone;
                }
                else
                {
                    // Other entries match difficulty unlockers whose Pandemic and Country are one
                    // above the entry's: an entry with Pandemic 0 and Country 2 uses unlockers
                    // with Pandemic 1 and Country 3, again picked by row position.
                    vh.i_lock.Visibility = unlockers.Where(c => c.Type == (int)Selection_Type.Difficulty && c.Pandemic == obj_selection.Pandemic + 1 &&
                                                           c.Country == obj_selection.Country + 1).ToList()[position].IsLocked
                                           ? ViewStates.Visible : ViewStates.Gone;
                }

                if (obj_selection.IsSelected)
                {
                    // The cast requires v_bg's background to be an AnimationDrawable. It is
                    // started only for the selected row, and unselected rows hide the view
                    // instead.
                    AnimationDrawable obj_animation = (AnimationDrawable)vh.v_bg.Background;

                    obj_animation.Start();
                }
            }
            catch (RealmClosedException) { }
        }

        public override int ItemCount => items.Count;

        void OnClick(Adapter_SelectionClickEventArgs args) => ItemClick?.Invoke(this, args);
    }

    public class Adapter_SelectionViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_selection;
        public ImageView i_selection;
        public ImageView i_lock;

        public View v_bg;
        public Adapter_SelectionViewHolder(View itemView, Action<Adapter_SelectionClickEventArgs> clickListener)
            : base(itemView)
        {
            t_selection = itemView.FindViewById<TextView>(Resource.Id.t_adapter_selection);
            i_selection = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_selection);
            i_lock = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_selection_lock);
            v_bg = itemView.FindViewById<View>(Resource.Id.v_adapter_selection_bg);
            // The position is read at tap time, so it reflects the holder's current binding after
            // reuse.
            itemView.Click += (sender, e) => clickListener(new Adapter_SelectionClickEventArgs { View = itemView, Position = BindingAdapterPosition });
        }
    }

    public class Adapter_SelectionClickEventArgs : EventArgs
    {
        public View View { get; set; }
        public int Position { get; set; }
    }
}
