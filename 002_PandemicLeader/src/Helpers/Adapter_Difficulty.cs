/*
 * Shows each Country_Objectives as a row with title, detail, a requirement label and a coloured
 * marker. Mandatory entries get the negative background and optional ones the neutral background.
 * The label comes from a string array resource indexed by DifficultyRequirementType, so the
 * array's order must match that enum. The context is kept only to reach that resource. Rows have
 * no click handling.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Difficulty : RecyclerView.Adapter
    {
        List<Country_Objectives> items;

        /// <summary>
        /// Used only to read the string array while binding, and held for the adapter's lifetime.
        /// </summary>
        Context context;

        public Adapter_Difficulty(List<Country_Objectives> _items, Context _context)
        {
            items = _items;
            context = _context;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Adapter_Difficulty, parent, false);

            Adapter_DifficultyViewHolder viewHolder = new Adapter_DifficultyViewHolder(itemView);

            return viewHolder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            Country_Objectives obj_objective = items[position];

            Adapter_DifficultyViewHolder vh = viewHolder as Adapter_DifficultyViewHolder;

            vh.t_title.Text = obj_objective.Title;
            vh.t_detail.Text = obj_objective.Detail;
            // The array is fetched on every bind; the index is the Mandatory or Optative value, so
            // the array must be longer than both.
            vh.t_requirement.Text = context.Resources.GetStringArray(Resource.Array.empty_array_string)[obj_objective.Mandatory
                ? (int)DifficultyRequirementType.Mandatory : (int)DifficultyRequirementType.Optative];
            
            // Both branches set a background so a reused row does not keep the previous
            // objective's colour.
            if(obj_objective.Mandatory)
            {
                vh.v_type.SetBackgroundResource(Resource.Drawable.i_adapter_stat_negative_bg);
            }
            else
            {
                vh.v_type.SetBackgroundResource(Resource.Drawable.i_adapter_stat_neutral_bg);
            }
        }

        public override int ItemCount => items.Count;

    }

    public class Adapter_DifficultyViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_title;
        public TextView t_detail;
        public TextView t_requirement;
        public View v_type;

        public Adapter_DifficultyViewHolder(View itemView)
            : base(itemView)
        {
            t_title = itemView.FindViewById<TextView>(Resource.Id.t_adapter_difficulty_title);
            t_detail = itemView.FindViewById<TextView>(Resource.Id.t_adapter_difficulty_detail);
            t_requirement = itemView.FindViewById<TextView>(Resource.Id.t_adapter_difficulty_requirement);
            v_type = itemView.FindViewById<View>(Resource.Id.v_adapter_difficulty_type);
        }
    }
}
