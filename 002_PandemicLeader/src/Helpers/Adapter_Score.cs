/*
 * Shows the high-score list, each row with a score, player name, rank text and, for the top ten
 * rows, a rank image. Rows are inflated from adapter_score. OnBindViewHolder colours the score and
 * rank text by fixed score bands. As with the image, the band is chosen on every bind, so recycled
 * holders always get fresh values.
 */
using Android.Content;
using Android.Media;
using Android.Provider;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;
using System.Collections.Generic;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Score : RecyclerView.Adapter
    {
        /// <summary>
        /// The list is kept by reference. Its order decides which rows get the rank images.
        /// </summary>
        List<HighScore> items;

        public Adapter_Score(List<HighScore> _scores)
        {
            items = _scores;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_score, parent, false);
            var vh = new Adapter_ScoreViewHolder(itemView);

            return vh;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];
            var holder = viewHolder as Adapter_ScoreViewHolder;

            holder.t_score.Text = item.Score.ToString();
            holder.t_player_name.Text = item.Player;
            holder.t_rank.Text = item.Rank;
            // Only the first ten positions get a rank image; later rows show none.
            if (position < 10 && position > -1) holder.i_rank.SetImageResource(Data.rank_image[position]);
            else holder.i_rank.SetImageDrawable(null);
            // The bands are checked from highest to lowest, and each bound is exclusive. So 200000
            // exactly is LawnGreen, and 185000 fails the checks for 200000 and 190000 and is
            // PaleGreen.
            if (item.Score > 200000)
            {
                holder.t_score.SetTextColor(Android.Graphics.Color.Gold);
                holder.t_rank.SetTextColor(Android.Graphics.Color.Gold);
            }
            else if (item.Score > 190000)
            {
                holder.t_score.SetTextColor(Android.Graphics.Color.LawnGreen);
                holder.t_rank.SetTextColor(Android.Graphics.Color.LawnGreen);
            }
            else if (item.Score > 180000)
            {
                holder.t_score.SetTextColor(Android.Graphics.Color.PaleGreen);
                holder.t_rank.SetTextColor(Android.Graphics.Color.PaleGreen);
            }
            else if (item.Score > 170000)
            {
                holder.t_score.SetTextColor(Android.Graphics.Color.Yellow);
                holder.t_rank.SetTextColor(Android.Graphics.Color.Yellow);
            }
            else if (item.Score > 160000)
            {
                holder.t_score.SetTextColor(Android.Graphics.Color.Orange);
                holder.t_rank.SetTextColor(Android.Graphics.Color.Orange);
            }
            else
            {
                holder.t_score.SetTextColor(Android.Graphics.Color.OrangeRed);
                holder.t_rank.SetTextColor(Android.Graphics.Color.OrangeRed);
            }
        }
        public override int ItemCount => items.Count;
    }

    public class Adapter_ScoreViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_score;
        public TextView t_player_name;
        public TextView t_rank;
        public ImageView i_rank;

        public Adapter_ScoreViewHolder(View itemView) : base(itemView)
        {
            t_score = itemView.FindViewById<TextView>(Resource.Id.t_adapter_score_score);
            t_player_name = itemView.FindViewById<TextView>(Resource.Id.t_adapter_score_name);
            t_rank = itemView.FindViewById<TextView>(Resource.Id.t_adapter_score_rank);
            i_rank = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_score_rank);
        }
    }
}
