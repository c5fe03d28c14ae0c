/*
 * Shows the language names from a string array and highlights one row, chosen by index when the
 * adapter is built. Tapping a row raises ItemClick with that row's view and position. The adapter
 * does not change its own highlighted index. To move the highlight, a caller must build a new
 * adapter.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Language : RecyclerView.Adapter
    {
        string[] items;
        /// <summary>
        /// Index of the highlighted row, fixed at construction. A value outside the array
        /// highlights nothing.
        /// </summary>
        int selection;

        public event EventHandler<Adapter_LanguageClickEventArgs> ItemClick;

        public Adapter_Language(string[] _items, int _selection)
        {
            items = _items;
            selection = _selection;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_language, parent, false);
            var vh = new Adapter_LanguageViewHolder(itemView, OnClick);

            return vh;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];
            var holder = viewHolder as Adapter_LanguageViewHolder;

            holder.t_language.Text = item;
            if (position == selection)
            {
                // Tinting the selection view's background marks the current language.
                holder.v_selection.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.LawnGreen);
            }
            else
            {
                // A null tint removes the highlight, which recycled holders need when they are
                // reused for other rows.
                holder.v_selection.BackgroundTintList = null;
            }
        }
        /// <summary>
        /// Uses the array's Length, so the row count is fixed for this adapter.
        /// </summary>
        public override int ItemCount => items.Length;

        void OnClick(Adapter_LanguageClickEventArgs args)
        {
            if (ItemClick != null) ItemClick(this, args);
        }
    }

    public class Adapter_LanguageViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_language;
        public View v_selection;

        public Adapter_LanguageViewHolder(View itemView, Action<Adapter_LanguageClickEventArgs> clickListener) : base(itemView)
        {
            t_language = itemView.FindViewById<TextView>(Resource.Id.t_language);
            v_selection = itemView.FindViewById<View>(Resource.Id.v_language_selection);

            // BindingAdapterPosition can be -1 when the holder is not bound. The position is the
            // array index of the tapped language.
            itemView.Click += (sender, e) => clickListener(new Adapter_LanguageClickEventArgs { View = itemView, Position = this.BindingAdapterPosition });
        }
    }

    public class Adapter_LanguageClickEventArgs : EventArgs
    {
        public View View { get; set; }
        public int Position { get; set; }
    }
}
