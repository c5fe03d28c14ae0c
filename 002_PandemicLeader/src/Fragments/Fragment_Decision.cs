/*
 * Shows one decision card for a ministry and, when approved, applies the decision's costs and
 * effects to the stored game state. OnCreate reads a decision Index and a ministry position from
 * the arguments. OnCreateView loads the decision, ministry, parameters, country and full decision
 * list from the host's Realm, fills the labels and wires the buttons. On approve, Check_Decision
 * runs first; if it passes and the decision is pending, Initiate_Decision writes every change in
 * one Realm transaction and then asks the host to execute the decision. Every outcome except a
 * blocked approval removes this fragment.
 */
namespace Pandemic_Leader.Fragments
{
    using System.Linq;
    using System.Collections.Generic;
    using Android.Content;
    using Android.Graphics;
    using Android.OS;
    using Android.Text;
    using Android.Text.Style;
    using Android.Views;
    using Android.Widget;
    using AndroidX.Fragment.App;
    using Pandemic_Leader.Helpers;
    using static Pandemic_Leader.Helpers.Game;
    using Realms;
    using System;
    using System.Text;

    public class Fragment_Decision : Fragment
    {
        private TextView t_title, t_detail, t_duration, t_criteria, t_r_cash, t_r_income, t_r_support, t_r_workforce, t_impact;
        private ImageView i_decision_type, i_r_cash, i_r_income, i_r_support, i_r_workforce;
        private ImageButton b_approve, b_reject;
        private List<Decision> decisions;
        private Decision decision;
        private Ministry ministry;
        private Parameter parameters;
        private Pandemic_Leader.Helpers.Game.Country country;
        private Realm realm;
        /// <summary>
        /// index matches a Decision's Index field, while frag_index is a position in the list of
        /// all ministries.
        /// </summary>
        private int index, frag_index;
        /// <summary>
        /// Check_Decision sets this reason text when it fails, and the approve handler appends it
        /// to the failure update.
        /// </summary>
        private string message;

        public interface ICommunicator
        {
            Realm Get_Realm();
            void Click(int sound);
            void Toggle_FFW();
            void Execute_Decision(int decision_index, int frag_index);
        }

        private ICommunicator mcallback;

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            try
            {
                mcallback = (ICommunicator) context;
            }
            catch (Exception)
            {
                throw new Exception(context.ToString() + 
                                                       "must implement ICommunication");
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            index = Arguments.GetInt("Index", 0);
            frag_index = Arguments.GetInt("Frag_Index", 0);
            
            base.OnCreate(savedInstanceState);
        }
     
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.layout_event, container, false);
            realm = mcallback.Get_Realm();

            // The decision is found by its Index field, not by position, whereas the ministry
            // below is taken by its position in the query results.
            decision = realm.All<Decision>().Where(c => c.Index == index).First();
            ministry = realm.All<Ministry>().ToList()[frag_index];
            parameters = realm.All<Parameter>().First();
            decisions = realm.All<Decision>().ToList();
            country = realm.All<Pandemic_Leader.Helpers.Game.Country>().First();

            t_title = view.FindViewById<TextView>(Resource.Id.tv_event_title);
            t_detail = view.FindViewById<TextView>(Resource.Id.tv_event_desc);
            t_duration = view.FindViewById<TextView>(Resource.Id.tv_event_duration);
            t_criteria = view.FindViewById<TextView>(Resource.Id.tv_event_criteria);
            t_r_cash = view.FindViewById<TextView>(Resource.Id.tv_event_resource_cash);
            t_r_income = view.FindViewById<TextView>(Resource.Id.tv_event_resource_income);
            t_r_support = view.FindViewById<TextView>(Resource.Id.tv_event_resource_support);
            t_r_workforce = view.FindViewById<TextView>(Resource.Id.tv_event_resource_workforce);
            t_impact = view.FindViewById<TextView>(Resource.Id.tv_event_impact);
            i_decision_type = view.FindViewById<ImageView>(Resource.Id.i_event_decision_type);
            i_r_cash = view.FindViewById<ImageView>(Resource.Id.event_resource_cash);
            i_r_income = view.FindViewById<ImageView>(Resource.Id.event_resource_income);
            i_r_support = view.FindViewById<ImageView>(Resource.Id.event_resource_support);
            i_r_workforce = view.FindViewById<ImageView>(Resource.Id.event_resource_workforce);
            
            t_title.Text = decision.Title;
            t_detail.Text = decision.Detail;
            // D2 pads to at least two digits, so a duration of 5 shows as 05.
            t_duration.Text = decision.Duration.ToString("D2");
            t_criteria.Text = decision.Criteria.ToString("D2");
            if (decision.Impact.Length > 0)
            {
                // Impact is read as comma-separated pairs of effect id and signed change, so the
                // loop steps by two and passes the even position along.
                var impacts = decision.Impact.Split(',');

                for (int i = 0; i < impacts.Length; i += 2)
                {
                    Append_Impact(t_impact, impacts[i], int.Parse(impacts[i + 1]), i);
                }

                // Pads the impact text so that it always has four line breaks for one to five
                // pairs. For example, two pairs append two breaks themselves and this loop adds
                // two more (i = 3 and 4).
                for (int i = ((impacts.Length / 2) + 1); i < 5; i++)
                {
                    t_impact.Append("\n");
                }
            }
            
            b_approve = view.FindViewById<ImageButton>(Resource.Id.b_event_approve);
            b_approve.Click += ((o, e) =>
            {
                // With the Realm closed, approve touches no game state and only removes the card.
                if (!realm.IsClosed)
                {
                    // When the counter equals 3, only a status message is written and the card
                    // stays open.
                    if (parameters.Decision_Counter == 3)
                    {
                        realm.Write(() =>
                        {
                            parameters.Update = Resources.GetString(Resource.String.screen_parameter_decision_counter_3);
                        });
                    }
                    else
                    {
                        if (Check_Decision())
                        {

                            // A decision that passes the checks but is no longer Pending is not
                            // applied again, yet the card is still removed.
                            if (decision.State == (int)Decision_State.Pending)
                            {
                                mcallback.Click(0);
                                Initiate_Decision();
                            }
                            Activity.SupportFragmentManager.BeginTransaction().Remove(this).Commit();
                        }
                        else
                        {
                            realm.Write(() =>
                            {
                                parameters.Update = Resources.GetString(Resource.String.screen_parameter_decision_failed) + " " + message;
                            });
                        }
                    }
                }
                else
                {
                    Activity.SupportFragmentManager.BeginTransaction().Remove(this).Commit();
                }

            });

            b_reject = view.FindViewById<ImageButton>(Resource.Id.b_event_reject);
            b_reject.Click += ((o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Activity.SupportFragmentManager.BeginTransaction().Remove(this).Commit();
            });

            // Only Continuous decisions keep the workforce icon and show the workforce figure in
            // orange-red; every other type hides the icon.
            if (decision.Type == (int)Decision_Type.Continuous)
            {
                i_decision_type.SetImageResource(Resource.Drawable.icon_polygon_orange);
                t_r_workforce.SetTextColor(Color.OrangeRed);
            }
            else if (decision.Type == (int)Decision_Type.Research)
            {
                i_decision_type.SetImageResource(Resource.Drawable.icon_polygon_light_blue);
                i_r_workforce.Visibility = ViewStates.Gone;
            }
            else if (decision.Type == (int)Decision_Type.Repeat)
            {
                i_decision_type.SetImageResource(Resource.Drawable.icon_hexagon_green);
                i_r_workforce.Visibility = ViewStates.Gone;
            }
            else if (decision.Type == (int)Decision_Type.Trade)
            {
                i_decision_type.SetImageResource(Resource.Drawable.icon_inverted_triangle);
                i_r_workforce.Visibility = ViewStates.Gone;
            }
            else if (decision.Type == (int)Decision_Type.Assist)
            {
                i_decision_type.SetImageResource(Resource.Drawable.icon_star);
                i_r_workforce.Visibility = ViewStates.Gone;
            }
            else
            {
                i_decision_type.SetImageResource(Resource.Drawable.icon_circle_blue);
                i_r_workforce.Visibility = ViewStates.Gone;
            }
            // Requirements is indexed by the DecisionRequirementsFactor values. Cash, income and
            // support get a sign icon and a colour, while workforce shows only its magnitude.
            for (int i = 0; i < (int)DecisionRequirementsFactor.MAX; i++)
            {
                switch (i)
                {
                    case (int)DecisionRequirementsFactor.Cash:
                        Update_Requirement(t_r_cash, decision.Requirements[i], " B", i_r_cash);
                        break;
                    case (int)DecisionRequirementsFactor.Income:
                        Update_Requirement(t_r_income, decision.Requirements[i], " M", i_r_income);
                        break;
                    case (int)DecisionRequirementsFactor.Support:
                        Update_Requirement(t_r_support, decision.Requirements[i], "", i_r_support);
                        break;
                    case (int)DecisionRequirementsFactor.Workforce:
                        t_r_workforce.Text = Math.Abs(decision.Requirements[i]).ToString();
                        break;

                }

            }
            return view;
        }

        private void Update_Requirement(TextView tv, int value, string suffix, ImageView iv)
        {
            // The text shows the magnitude with its suffix, and the icon and colour carry the
            // sign. For example, -3 with " B" becomes "3 B" with an orange minus icon, and 0
            // counts as positive.
            tv.Text = Math.Abs(value) + suffix;
            if (value < 0)
            {
                iv.SetImageResource(Resource.Drawable.icon_minus_orange);
                tv.SetTextColor(Color.OrangeRed);

            }
            else
            {
                iv.SetImageResource(Resource.Drawable.icon_plus_green);
                tv.SetTextColor(Color.LawnGreen);
            }
        }
        
        /// <summary>
        /// Checks support, then workforce, then money, and returns false at the first failure with
        /// message set. Support fails if it would fall below 1 or is already under Criteria, and
        /// workforce fails if it would fall below 1. Money fails only when cash and income would
        /// both fall below 1, so cash 0.5 with no cash cost still passes when income 10 with a cost
        /// of -3 leaves 7.
        /// </summary>
        private bool Check_Decision()
        {
            if ((ministry.Support + decision.Requirements[(int)DecisionRequirementsFactor.Support] < 1 || ministry.Support < decision.Criteria))
            {
                message = Resources.GetString(Resource.String.screen_decision_support);
                return false;
            }
            else if ((country.WorkForce + decision.Requirements[(int)DecisionRequirementsFactor.Workforce] < 1))
            {
                message = Resources.GetString(Resource.String.screen_decision_workforce);
                return false;
            }
            else if ((country.Cash + decision.Requirements[(int)DecisionRequirementsFactor.Cash] < 1d && country.Income + decision.Requirements[(int)DecisionRequirementsFactor.Income] < 1d))
            {
                message = Resources.GetString(Resource.String.screen_decision_cash);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the approved decision inside a single Realm write, so the locker updates,
        /// resource changes, counter increment and new state are committed together.
        /// Execute_Decision is called only after the write returns.
        /// </summary>
        private void Initiate_Decision()
        {
            realm.Write(() =>
            {
                // Each Lockers entry is another decision's Index. A pending one becomes Locked; a
                // running one becomes Completed and has its income and workforce requirements
                // subtracted back out; one in progress loses its unlockers and is set to 100
                // progress.
                if (decision.Lockers.Count != 0)
                {
                    foreach (var item in decision.Lockers)
                    {
                        var d = decisions.Find(c => c.Index == item);
                        if (d.State == (int)Decision_State.Pending)
                        {
                            d.State = (int)Decision_State.Locked;
                        }
                        else if (d.State == (int)Decision_State.Running)
                        {
                            d.State = (int)Decision_State.Completed;
                            country.Income = country.Income - d.Requirements[(int)DecisionRequirementsFactor.Income];
                            country.WorkForce = country.WorkForce - d.Requirements[(int)DecisionRequirementsFactor.Workforce];
                        }
                        else if (d.State == (int)Decision_State.InProgress)
                        {
                            d.UnLockers.Clear();
                            d.Progress = 100d;
                        }
                    }
                }
                if (decision.Critical == (int)DecisionValue.True)
                {
                    decision.Critical = (int)DecisionValue.False;
                }

                // Cash moves only for a negative cash requirement, or for a positive cash
                // requirement with negative income on Trade or Instant decisions. For example, a
                // Trade with cash 20 and income -5 adds 20 cash, while any other type with cash 20
                // leaves cash unchanged. Income, support and workforce below are always applied.
                if (((decision.Requirements[(int)DecisionRequirementsFactor.Cash] > 0 && decision.Requirements[(int)DecisionRequirementsFactor.Income] < 0 && (decision.Type == (int)Decision_Type.Trade || decision.Type == (int)Decision_Type.Instant)) || (decision.Requirements[(int)DecisionRequirementsFactor.Cash] < 0)))
                {
                    country.Cash = country.Cash + decision.Requirements[(int)DecisionRequirementsFactor.Cash];
                }
                else
                {
                    country.Cash = country.Cash + 0;
                }
                country.Income = country.Income + decision.Requirements[(int)DecisionRequirementsFactor.Income];
                ministry.Support = ministry.Support + decision.Requirements[(int)DecisionRequirementsFactor.Support];

                // Support is capped at 99; Check_Decision has already kept the result at 1 or
                // more.
                if (ministry.Support > 99)
                {
                    ministry.Support = 99;
                }

                country.WorkForce = country.WorkForce + decision.Requirements[(int)DecisionRequirementsFactor.Workforce];
                // Decision_Counter counts approvals, and the approve handler refuses a new one
                // while it equals 3.
                parameters.Decision_Counter = parameters.Decision_Counter + 1;

                mcallback.Toggle_FFW();

                // Research decisions enter Researching and all others enter InProgress, so a
                // second approval sees a state other than Pending.
                if (decision.Type == (int)Decision_Type.Research)
                {
                    decision.State = (int)Decision_State.Researching;
                }
                else
                {
                    decision.State = (int)Decision_State.InProgress;
                }

            });

            mcallback.Execute_Decision(decision.Index, frag_index);
        }

        private void Append_Impact(TextView tv, string effect_id, int change, int index)
        {
            string[] impact_effect = Resources.GetStringArray(Resource.Array.impact_effects);
            int val = int.Parse(effect_id);
            string s = impact_effect[val];
            int len = s.Length;
            SpannableString ss = new SpannableString(s);

            // The colour is green when the sign of change agrees with the effect's entry in
            // Data.decision_impact_type: a positive change with true, or a zero or negative change
            // with false. Otherwise the colour is orange-red.
            if ((change > 0 == Data.decision_impact_type[effect_id]))
                ss.SetSpan(new ForegroundColorSpan(Color.LawnGreen), 0, len, 0);
            else
                ss.SetSpan(new ForegroundColorSpan(Color.OrangeRed), 0, len, 0);

            tv.Append(ss);
            // With pairs at even indexes, index reaches 8 on the fifth pair, so no newline follows
            // that pair.
            if (index < 8)
            {
                tv.Append("\n");
            }
        }
    }
}
