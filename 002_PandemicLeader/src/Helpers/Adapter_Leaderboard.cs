/*
 * Shows leaderboard entries as rows, each with a score, a player name and a rank icon. Rows are
 * inflated from adapter_leaderboard. The rank icon is taken from Data.rank_image by the row's
 * position, not from any field of the entry. So the caller must pass the list already ordered by
 * rank.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;
using System.Collections.Generic;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Leaderboard : RecyclerView.Adapter
    {
        List<Leader> items;

        public Adapter_Leaderboard(List<Leader> _scores)
        {
            // The list is kept by reference, and its order decides the rank icons.
            items = _scores;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_leaderboard, parent, false);
            var vh = new Adapter_LeaderboardViewHolder(itemView);

            return vh;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];
            var holder = viewHolder as Adapter_LeaderboardViewHolder;
            holder.t_score.Text = item.Score.ToString();
            holder.t_player_name.Text = item.Player;
            // The position must be a valid index into Data.rank_image, so the list can have no
            // more entries than that array. For example, the first entry gets rank_image[0].
            holder.i_rank.SetImageResource(Data.rank_image[position]);
        }
        public override int ItemCount => items.Count;
    }

    public class Adapter_LeaderboardViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_score;
        public TextView t_player_name;
        public ImageView i_rank;

        public Adapter_LeaderboardViewHolder(View itemView) : base(itemView)
        {
            t_score = itemView.FindViewById<TextView>(Resource.Id.t_adapter_leaderboard_score);
            t_player_name = itemView.FindViewById<TextView>(Resource.Id.t_adapter_leaderboard_name);
            i_rank = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_leaderboard_rank);
        }
    }
}
