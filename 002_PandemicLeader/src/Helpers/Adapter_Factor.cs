/*
 * Binds a list of Game.Factor items to RecyclerView rows. OnCreateViewHolder inflates the
 * r_list_factor layout and wraps it in an Adapter_FactorViewHolder, which looks up each child view
 * once. OnBindViewHolder then fills those cached views from the item at the given position. Each
 * of the three effects is shown as an absolute percentage, and its sign is shown only by the text
 * colour.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Gms.Tasks;

namespace Pandemic_Leader.Helpers
{
    internal class Adapter_Factor : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        /// <summary>
        /// The caller's list is stored as a reference, so ItemCount and binding always read its
        /// current contents.
        /// </summary>
        List<Game.Factor> items;

        public Adapter_Factor(List<Game.Factor> data) { items = data; }

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = null;

            view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.r_list_factor, parent, false);

            var view_holder = new Adapter_FactorViewHolder(view);
            return view_holder;
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];
            var view_holder = viewHolder as Adapter_FactorViewHolder;

            view_holder.t_title.Text = item.Title;
            view_holder.t_detail.Text = item.Detail;
            view_holder.p_progress.Progress = item.Value;
            // Each effect uses a different multiplier: Detection ×200, Transmission ×1000,
            // Mortality ×100. For example, Transmission −0.0123 gives 12.3, shown as "12.3 %", and
            // Detection 0.02 gives "04.0 %".
            view_holder.t_detection.Text = Math.Abs(item.Detection * 200).ToString("00.0") + " %";
            view_holder.t_transmission.Text = Math.Abs(item.Transmission * 1000).ToString("00.0") + " %";
            view_holder.t_mortality.Text = Math.Abs(item.Mortality * 100).ToString("00.0") + " %";
            view_holder.i_image.SetImageResource(item.Image);
            // Both branches set a colour because recycled holders keep the colour from their last
            // item. Zero counts as positive and is shown LawnGreen.
            if (item.Detection < 0) { view_holder.t_detection.SetTextColor(Color.OrangeRed); }
            else { view_holder.t_detection.SetTextColor(Color.LawnGreen); }
            if (item.Transmission < 0) { view_holder.t_transmission.SetTextColor(Color.OrangeRed); }
            else { view_holder.t_transmission.SetTextColor(Color.LawnGreen); }
            if (item.Mortality < 0) { view_holder.t_mortality.SetTextColor(Color.OrangeRed); }
            else { view_holder.t_mortality.SetTextColor(Color.LawnGreen); }
            // Disabling the SeekBar makes it show Value without letting the user drag it.
            view_holder.p_progress.Enabled = false;
        }

        public override int ItemCount => items.Count;
    }


    /// <summary>
    /// Holds the row's child views, found once per inflated row, so that rebinding a recycled row
    /// needs no further lookups.
    /// </summary>
    public class Adapter_FactorViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        public TextView t_title, t_detail, t_detection, t_transmission, t_mortality;
        public ImageView i_image;
        public SeekBar p_progress;

        public Adapter_FactorViewHolder(View itemView) : base(itemView)
        {
            t_title = itemView.FindViewById<TextView>(Resource.Id.list_factor_title);
            t_detail = itemView.FindViewById<TextView>(Resource.Id.list_factor_detail);
            t_detection = itemView.FindViewById<TextView>(Resource.Id.list_factor_detection);
            t_transmission = itemView.FindViewById<TextView>(Resource.Id.list_factor_transmission);
            t_mortality = itemView.FindViewById<TextView>(Resource.Id.list_factor_mortality);
            i_image = itemView.FindViewById<ImageView>(Resource.Id.list_factor_image);
            p_progress = itemView.FindViewById<SeekBar>(Resource.Id.list_factor_progress);
        }
    }
}
