/*
 * Renders each Decision as a card with title, detail, duration, criteria, progress, a type icon,
 * four requirement figures and a fail timer, and turns taps into ItemClick events.
 * OnCreateViewHolder hands the private OnClick to each view holder, whose item-view Click handler
 * reads BindingAdapterPosition when the tap happens. Because RecyclerView reuses holders, binding
 * sets both branches of most styling choices, so a card does not keep colours or icons from the
 * decision it showed before. Requirements is indexed by DecisionRequirementsFactor. The workforce
 * figure is styled twice: first by decision type, then again when its requirement is positive.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Decision : RecyclerView.Adapter
    {
        List<Decision> items;

        /// <summary>
        /// Raised through OnClick; the Position in the arguments is the row's adapter position at
        /// tap time.
        /// </summary>
        public event EventHandler<Adapter_DecisionClickEventArgs> ItemClick;

        public Adapter_Decision(List<Decision> data)
        {
            items = data;
        }                              

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Adapter_Decision, parent, false);

            // Passing OnClick as a delegate lets the holder raise the adapter's event without a
            // reference back to the adapter.
            Adapter_DecisionViewHolder viewHolder = new Adapter_DecisionViewHolder(itemView, OnClick);

            return viewHolder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {            
            Decision obj_decision = items[position];

            Adapter_DecisionViewHolder vh = viewHolder as Adapter_DecisionViewHolder;

            vh.t_title.Text = obj_decision.Title;
            vh.t_detail.Text = obj_decision.Detail;
            // "D2" pads to at least two digits: 5 becomes "05", while 120 stays "120".
            vh.t_duration.Text = obj_decision.Duration.ToString("D2");
            // Progress is rounded up, so 12.1 shows "13%". A value such as 99.5 rounds to 100 and
            // is then overwritten with "99%" below, so the label never reads above 99%.
            vh.t_progress.Text = ((int)Math.Ceiling(obj_decision.Progress)).ToString("D2") + "%";
            if(obj_decision.Progress > 99)
            {
                vh.t_progress.Text = "99%";
            }
            vh.t_criteria.Text = obj_decision.Criteria.ToString("D2");
            // The bar gets the same rounded value without the 99 cap, so it can be full while the
            // label still reads 99%.
            vh.p_progress.Progress = (int)Math.Ceiling(obj_decision.Progress);
            // A Running decision shows a moving indeterminate bar instead of a fraction.
            vh.p_progress.Indeterminate = obj_decision.State == (int)Decision_State.Running;

            // Critical decisions get gold text and a bold detail, all others white and normal;
            // both outcomes are set each time so reused cards reset.
            vh.t_title.SetTextColor(obj_decision.Critical == (int)DecisionValue.True ? Color.Gold : Color.White);
            vh.t_detail.SetTextColor(obj_decision.Critical == (int)DecisionValue.True ? Color.Gold : Color.White);
            vh.t_detail.SetTypeface(null, obj_decision.Critical == (int)DecisionValue.True ? TypefaceStyle.Bold : TypefaceStyle.Normal);

            // Only Continuous shows the workforce icon, as an orange-red minus. The other types
            // hide it and reset the text to white. Any type value not listed here gets the
            // diplomatic icon.
            if (obj_decision.Type == (int)Decision_Type.Continuous)
            {
                vh.i_decision_type.SetImageResource(Resource.Drawable.i_adapter_decision_domestic);
                vh.t_r_workforce.SetTextColor(Color.OrangeRed);
                vh.i_r_workforce.Visibility = ViewStates.Visible;
                vh.i_r_workforce.SetImageResource(Resource.Drawable.i_adapter_decision_minus);
            }
            else if (obj_decision.Type == (int)Decision_Type.Trade)
            {
                vh.i_decision_type.SetImageResource(Resource.Drawable.i_adapter_decision_foreign);
                vh.t_r_workforce.SetTextColor(Color.White);
                vh.i_r_workforce.Visibility = ViewStates.Gone;
            }
            else if (obj_decision.Type == (int)Decision_Type.Assist)
            {
                vh.i_decision_type.SetImageResource(Resource.Drawable.i_adapter_decision_strategic);
                vh.t_r_workforce.SetTextColor(Color.White);
                vh.i_r_workforce.Visibility = ViewStates.Gone;
            }
            else if (obj_decision.Type == (int)Decision_Type.Research)
            {
                vh.i_decision_type.SetImageResource(Resource.Drawable.i_adapter_decision_research);
                vh.t_r_workforce.SetTextColor(Color.White);
                vh.i_r_workforce.Visibility = ViewStates.Gone;
            }
            else if (obj_decision.Type == (int)Decision_Type.Repeat)
            {
                vh.i_decision_type.SetImageResource(Resource.Drawable.i_adapter_decision_reform);
                vh.t_r_workforce.SetTextColor(Color.White);
                vh.i_r_workforce.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.i_decision_type.SetImageResource(Resource.Drawable.i_adapter_decision_diplomatic);
                vh.t_r_workforce.SetTextColor(Color.White);
                vh.i_r_workforce.Visibility = ViewStates.Gone;
            }

            // The timer bar appears only for a Completed decision that has a fail timer; a
            // Fail_Timer of -1 means none.
            vh.p_timer.Visibility = obj_decision.State == (int)Decision_State.Completed && obj_decision.Fail_Timer != -1 ? ViewStates.Visible : ViewStates.Gone;
            if (obj_decision.Fail_Timer != -1)
            {
                // Max is set before Progress so the new progress is not clamped to a smaller Max
                // left over from a reused card.
                vh.p_timer.Max = obj_decision.Fail_Timer;
                vh.p_timer.Progress = obj_decision.Fail_Current;

                // The tint follows the share of time left: with Fail_Timer 20, a Fail_Current of 4
                // is orange-red (under 5), 8 is orange (under 10), 12 is yellow (under 15), and 15
                // or more is green.
                if (obj_decision.Fail_Current < 0.25 * obj_decision.Fail_Timer)
                {
                    vh.p_timer.ProgressTintList = Android.Content.Res.ColorStateList.ValueOf(Color.OrangeRed);
                }
                else if (obj_decision.Fail_Current < 0.5 * obj_decision.Fail_Timer)
                {
                    vh.p_timer.ProgressTintList = Android.Content.Res.ColorStateList.ValueOf(Color.Orange);
                }
                else if (obj_decision.Fail_Current < 0.75 * obj_decision.Fail_Timer)
                {
                    vh.p_timer.ProgressTintList = Android.Content.Res.ColorStateList.ValueOf(Color.Yellow);
                }
                else
                {
                    vh.p_timer.ProgressTintList = Android.Content.Res.ColorStateList.ValueOf(Color.Green);
                }
            }

            // The percentage text shows only for InProgress and Researching; the bar also shows
            // for Running, where it is indeterminate.
            vh.t_progress.Visibility = obj_decision.State == (int)Decision_State.InProgress || obj_decision.State == (int)Decision_State.Researching ? ViewStates.Visible : ViewStates.Gone;

            vh.p_progress.Visibility = (obj_decision.State == (int)Decision_State.InProgress || obj_decision.State == (int)Decision_State.Running || obj_decision.State == (int)Decision_State.Researching) ? ViewStates.Visible : ViewStates.Gone;

            // The v_hidden view is shown over Locked decisions and hidden for every other state.
            vh.v_hidden.Visibility =  obj_decision.State == (int)Decision_State.Locked ? ViewStates.Visible : ViewStates.Gone;

            // A positive workforce requirement overrides the type-based styling above with a
            // visible green plus, for any decision type.
            if (obj_decision.Requirements[(int)DecisionRequirementsFactor.Workforce] > 0)
            {
                vh.t_r_workforce.SetTextColor(Color.LawnGreen);
                vh.i_r_workforce.Visibility = ViewStates.Visible;
                vh.i_r_workforce.SetImageResource(Resource.Drawable.i_adapter_decision_plus);
            }

            // Walks every factor index below MAX and sends it to its own view, so Requirements
            // must hold at least MAX entries. Cash gets a " B" suffix, income " M", and support
            // none.
            for ( int i = 0; i < (int)DecisionRequirementsFactor.MAX; i++ )
            {                
                switch (i)
                {
                    case (int)DecisionRequirementsFactor.Cash:

                        Update_Requirement(vh.t_r_cash, obj_decision.Requirements[i], " B", vh.i_r_cash);

                        break;
                    case (int)DecisionRequirementsFactor.Income:

                        Update_Requirement(vh.t_r_income, obj_decision.Requirements[i], " M", vh.i_r_income);

                        break;
                    case (int)DecisionRequirementsFactor.Support:

                        Update_Requirement(vh.t_r_support, obj_decision.Requirements[i], "", vh.i_r_support);

                        break;
                    case (int)DecisionRequirementsFactor.Workforce:

                        // Only the magnitude is written here; the workforce sign is shown by the
                        // icon and colour set above, not by Update_Requirement.
                        vh.t_r_workforce.Text = Math.Abs(obj_decision.Requirements[i]).ToString();

                        break;
                }
            }
        }

        public override int ItemCount => items.Count;

        /// <summary>
        /// With no subscriber the null-conditional call does nothing, so a tap is simply ignored.
        /// </summary>
        void OnClick(Adapter_DecisionClickEventArgs args) => ItemClick?.Invoke(this, args);

        /// <summary>
        /// Writes the magnitude plus the unit and shows the sign by icon and colour: a cash value
        /// of -3 gives "3 B" with an orange-red minus. Zero counts as positive and gets a green
        /// plus.
        /// </summary>
        void Update_Requirement(TextView tv, int value, string unit, ImageView iv)
        {
            tv.Text = Math.Abs(value).ToString() + unit;

            if (value < 0)
            {
                iv.SetImageResource(Resource.Drawable.i_adapter_decision_minus);
                tv.SetTextColor(Color.OrangeRed);
            }
            else
            {
                iv.SetImageResource(Resource.Drawable.i_adapter_decision_plus);
                tv.SetTextColor(Color.LawnGreen);
            }
        }
    }

    public class Adapter_DecisionViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_title;
        public TextView t_detail;
        public TextView t_duration;
        public TextView t_criteria;
        public TextView t_progress;
        public TextView t_r_cash;
        public TextView t_r_income;
        public TextView t_r_support;
        public TextView t_r_workforce;

        public ImageView i_decision_type;
        public ImageView i_r_cash;
        public ImageView i_r_income;
        public ImageView i_r_support;
        public ImageView i_r_workforce;

        public View v_hidden;

        public ProgressBar p_progress;
        public ProgressBar p_timer;

        /// <summary>
        /// All child views are looked up once here, so binding never searches the layout.
        /// </summary>
        public Adapter_DecisionViewHolder(View itemView, Action<Adapter_DecisionClickEventArgs> clickListener)
            : base(itemView)
        {            
            t_title = itemView.FindViewById<TextView>(Resource.Id.t_adapter_decision_title);
            t_detail = itemView.FindViewById<TextView>(Resource.Id.t_adapter_decision_detail);
            t_duration = itemView.FindViewById<TextView>(Resource.Id.t_adapter_decision_duration);
            t_criteria = itemView.FindViewById<TextView>(Resource.Id.t_adapter_decision_criteria);
            t_progress = itemView.FindViewById<TextView>(Resource.Id.t_adapter_decision_progress);
            t_r_cash = itemView.FindViewById<TextView>(Resource.Id.t_adapter_decision_r_cash);
            t_r_income = itemView.FindViewById<TextView>(Resource.Id.t_adapter_decision_r_income);
            t_r_support = itemView.FindViewById<TextView>(Resource.Id.t_adapter_decision_r_support);
            t_r_workforce = itemView.FindViewById<TextView>(Resource.Id.t_adapter_decision_r_workforce);

            i_decision_type = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_decision_required);
            i_r_cash = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_decision_r_cash);
            i_r_income = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_decision_r_income);
            i_r_support = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_decision_r_support);
            i_r_workforce = itemView.FindViewById<ImageView>(Resource.Id.i_adapter_decision_r_workforce);

            v_hidden = itemView.FindViewById<View>(Resource.Id.v_adapter_decision_hidden);

            p_progress = itemView.FindViewById<ProgressBar>(Resource.Id.p_adapter_decision_progress);
            p_timer = itemView.FindViewById<ProgressBar>(Resource.Id.p_adapter_decision_timer);

            // The position is read inside the handler at tap time, so it follows the holder across
            // reuse instead of freezing the position from its first bind.
            itemView.Click += (sender, e) => clickListener(new Adapter_DecisionClickEventArgs { View = itemView, Position = BindingAdapterPosition });
        }
    }

    /// <summary>
    /// View is the tapped card's root, and Position is its adapter position when tapped.
    /// </summary>
    public class Adapter_DecisionClickEventArgs : EventArgs
    {
        public View View { get; set; }
        public int Position { get; set; }
    }
}
