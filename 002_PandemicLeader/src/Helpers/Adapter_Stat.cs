/*
 * Draws each Country_Stat as a row with title, detail, current value, the absolute change from its
 * default, low and high labels, a read-only seek bar, a direction arrow and a colour for the
 * value. The row position also serves as a Stat_Type when choosing the arrow colour, so items must
 * be listed in that enum's order. The value colour comes from a five-band scale that depends on
 * StatType. Double_Positive is best near the middle, Double_Negative is best when high, and
 * Neutral is best when low. The bands are tested from best to worst and the first match wins.
 */
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Stat : RecyclerView.Adapter
    {
        List<Country_Stat> items;        

        public Adapter_Stat(List<Country_Stat> data)
        {
            items = data;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Adapter_Stat1, parent, false);

            Adapter_StatViewHolder viewHolder = new Adapter_StatViewHolder(itemView);

            return viewHolder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            Country_Stat obj_stat = items[position];
            Adapter_StatViewHolder vh = viewHolder as Adapter_StatViewHolder;    

            // The change from default, for example a Value of 55 with a Default_Value of 50 gives
            // +5, shown as "05" with a plus arrow.
            int _delta = obj_stat.Value - obj_stat.Default_Value;

            vh.t_title.Text = obj_stat.Title;
            vh.t_detail.Text = obj_stat.Detail;
            vh.p_progress.Progress = obj_stat.Value;
            vh.t_actual.Text = obj_stat.Value.ToString("D2");
            // Only the magnitude is printed; the arrow carries the direction.
            vh.t_change.Text = System.Math.Abs(_delta).ToString("D2");
            vh.t_low.Text = obj_stat.Low;
            vh.t_high.Text = obj_stat.High;

            // A zero change counts as a rise and gets the plus arrow.
            if (_delta < 0)
            {
                vh.i_arrow.SetImageResource(Resource.Drawable.i_adapter_decision_minus);

                // The row position is treated as a Stat_Type, so the list must be in enum
                // order. For corruption, unemployment and poverty, the colours are swapped, so a
                // fall shows blue and a rise shows red.
                if (position == (int)Stat_Type.Corruption || position == (int)Stat_Type.Unemployment || position == (int)Stat_Type.Poverty)
                {
                    vh.i_arrow.SetColorFilter(Color.Blue);
                }
                else
                {
                    vh.i_arrow.SetColorFilter(Color.Red);
                }
            }
            else
            {
                vh.i_arrow.SetImageResource(Resource.Drawable.i_adapter_decision_plus);

                if (position == (int)Stat_Type.Corruption || position == (int)Stat_Type.Unemployment || position == (int)Stat_Type.Poverty)
                {
                    vh.i_arrow.SetColorFilter(Color.Red);
                }
                else
                {
                    vh.i_arrow.SetColorFilter(Color.Blue);
                }
            }

            // Rule_of_Law's arrow is always white, whatever the direction. This overrides the colour
            // set just above, so it must come after it.
            if(position == (int)Stat_Type.Rule_of_Law)
            {
                vh.i_arrow.SetColorFilter(Color.White);
            }
            

            // Other StatType values set no drawable, so the bar keeps the one the reused holder
            // already had.
            if (obj_stat.Type == (int)StatType.Double_Positive)
            {
                vh.p_progress.ProgressDrawable = ContextCompat.GetDrawable(vh.p_progress.Context, Resource.Drawable.i_progress_seekbar_positive_double);
            }
            else if (obj_stat.Type == (int)StatType.Double_Negative)
            {
                vh.p_progress.ProgressDrawable = ContextCompat.GetDrawable(vh.p_progress.Context, Resource.Drawable.i_progress_seekbar_negative_double);
            }
            else if (obj_stat.Type == (int)StatType.Neutral)
            {
                vh.p_progress.ProgressDrawable = ContextCompat.GetDrawable(vh.p_progress.Context, Resource.Drawable.i_progress_seekbar_neutral_double);
            }

            // Disabling the SeekBar stops the user dragging it, so it only displays Value.
            vh.p_progress.Enabled = false;

            // Examples: Double_Positive 45 is LawnGreen, 35 PaleGreen, 25 Yellow, 15 Orange, and 5
            // or 95 OrangeRed. Double_Negative 65 is LawnGreen, 45 PaleGreen, 30 Yellow, 12
            // Orange, and 5 OrangeRed. Neutral 30 is LawnGreen, 50 PaleGreen, 70 Yellow, 80
            // Orange, and 95 OrangeRed. Because && binds tighter than ||, the unbracketed Neutral
            // clause still groups as one condition.
            if ((obj_stat.Value >= 40 && obj_stat.Value <= 59 && obj_stat.Type == (int)StatType.Double_Positive) ||
                                                                 (obj_stat.Value >= 60 && obj_stat.Type == (int)StatType.Double_Negative) ||
                                                                  obj_stat.Value < 40 && obj_stat.Type == (int)StatType.Neutral)
            {
                vh.t_actual.SetTextColor(Color.LawnGreen);
            }
            else if ((obj_stat.Value >= 30 && obj_stat.Value <= 69 && obj_stat.Type == (int)StatType.Double_Positive) ||
                                                     (obj_stat.Value >= 40 && obj_stat.Type == (int)StatType.Double_Negative) ||
                                                      obj_stat.Value < 60 && obj_stat.Type == (int)StatType.Neutral)
            {
                vh.t_actual.SetTextColor(Color.PaleGreen);
            }
            else if ((obj_stat.Value >= 20 && obj_stat.Value <= 79 && obj_stat.Type == (int)StatType.Double_Positive) ||
                                                                     (obj_stat.Value >= 25 && obj_stat.Type == (int)StatType.Double_Negative) ||
                                                                      obj_stat.Value < 75 && obj_stat.Type == (int)StatType.Neutral)
            {
                vh.t_actual.SetTextColor(Color.Yellow);
            }
            else if ((obj_stat.Value >= 10 && obj_stat.Value <= 89 && obj_stat.Type == (int)StatType.Double_Positive) ||
                                                                     (obj_stat.Value >= 10 && obj_stat.Type == (int)StatType.Double_Negative) ||
                                                                      obj_stat.Value < 90 && obj_stat.Type == (int)StatType.Neutral)
            {
                vh.t_actual.SetTextColor(Color.Orange);
            }
            else if (((obj_stat.Value < 10 || obj_stat.Value > 89) && obj_stat.Type == (int)StatType.Double_Positive)    ||
                                                                     (obj_stat.Value < 10 && obj_stat.Type == (int)StatType.Double_Negative) ||
                                                                      obj_stat.Value > 89 && obj_stat.Type == (int)StatType.Neutral)
            {
                vh.t_actual.SetTextColor(Color.OrangeRed);
            }
        }

        public override int ItemCount => items.Count;

    }

    public class Adapter_StatViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_title;
        public TextView t_detail;
        public TextView t_actual;
        public TextView t_change;
        public TextView t_low;
        public TextView t_high;

        public ImageView i_arrow;

        /// <summary>
        /// A SeekBar used for display only; its thumb and track come from the drawable chosen
        /// during binding.
        /// </summary>
        public SeekBar p_progress;

        public Adapter_StatViewHolder(View itemView)
            : base(itemView)
        {
            t_title = itemView.FindViewById<TextView>(Resource.Id.t_adapter_stat_title);
            t_detail = itemView.FindViewById<TextView>(Resource.Id.t_adapter_stat_detail);
            t_actual = itemView.FindViewById<TextView>(Resource.Id.t_adapter_stat_actual);
            t_change = itemView.FindViewById<TextView>(Resource.Id.t_adapter_stat_change);
            t_low = itemView.FindViewById<TextView>(Resource.Id.t_adapter_stat_low);
            t_high = itemView.FindViewById<TextView>(Resource.Id.t_adapter_stat_high);
            i_arrow = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_stat_arrow);
            p_progress = itemView.FindViewById<SeekBar>(Resource.Id.p_adapter_stat_progess);            
        }
    }
}
