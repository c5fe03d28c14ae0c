/*
 * Lists Objective rows with title, detail, a state icon, a mandatory colour marker and a
 * requirement label. The label comes from the same string array and DifficultyRequirementType
 * index used for difficulty rows, so the two lists label objectives alike. Binding runs inside a
 * try that ignores RealmClosedException, which Realm raises when an object is read after its realm
 * has closed, so a row can end up partly bound. The context is kept only for that resource lookup.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;
using Realms.Exceptions;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Objective : RecyclerView.Adapter
    {
        List<Objective> items;

        /// <summary>
        /// Held only to read the requirement string array during binding.
        /// </summary>
        Context context;

        public Adapter_Objective(List<Objective> data, Context _context)
        {
            items = data;
            context = _context;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Adapter_Objective, parent, false);

            Adapter_ObjectiveViewHolder viewHolder = new Adapter_ObjectiveViewHolder(itemView);

            return viewHolder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            // Read outside the try, so only the property reads below are covered by the
            // RealmClosedException catch.
            Objective obj_objective = items[position];

            Adapter_ObjectiveViewHolder vh = viewHolder as Adapter_ObjectiveViewHolder;

            try
            {
                vh.t_title.Text = obj_objective.Title;
                vh.t_detail.Text = obj_objective.Detail;

                // A state other than Complete or Failed shows no icon.
                if (obj_objective.State == (int)Objective_State.Completed)
                {
                    vh.i_state.SetImageResource(Resource.Drawable.i_adapter_objective_complete);
                }
                else if (obj_objective.State == (int)Objective_State.Failed)
                {
                    vh.i_state.SetImageResource(Resource.Drawable.i_adapter_objective_failed);
                }
                else
                {
                    // Clearing the drawable is needed because a reused holder would otherwise keep
                    // the previous objective's icon.
                    vh.i_state.SetImageDrawable(null);
                }

                // Mandatory objectives get the negative background and optional ones the neutral
                // background, matching the difficulty rows.
                vh.v_mandatory.SetBackgroundResource(obj_objective.Mandatory
                                                ? Resource.Drawable.i_adapter_stat_negative_bg : Resource.Drawable.i_adapter_stat_neutral_bg);

                // The index is the Mandatory or Optative value, so the array order must match that
                // enum.
                vh.t_req.Text = context.Resources.GetStringArray(Resource.Array.empty_array_string)[obj_objective.Mandatory
                                                ? (int)DifficultyRequirementType.Mandatory : (int)DifficultyRequirementType.Optative];
            }
            catch (RealmClosedException) { }
        }

        public override int ItemCount => items.Count;
    }

    public class Adapter_ObjectiveViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_title;
        public TextView t_detail;
        public TextView t_req;

        public ImageView i_state;

        public View v_mandatory;

        public Adapter_ObjectiveViewHolder(View itemView)
            : base(itemView)
        {
            t_title = itemView.FindViewById<TextView>(Resource.Id.t_adapter_objective_title);
            t_detail = itemView.FindViewById<TextView>(Resource.Id.t_adapter_objective_detail);
            t_req = itemView.FindViewById<TextView>(Resource.Id.t_adapter_objective_requirement);
            i_state = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_objective_state);
            v_mandatory = itemView.FindViewById<View>(Resource.Id.v_adapter_objective_type);
        }
    }
}
