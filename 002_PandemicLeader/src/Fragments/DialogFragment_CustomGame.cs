/*
 * Runs a ten-step wizard (stages 0 to 10) where the player names a pandemic and a country, sets
 * slider values for pandemic traits, starting country figures, stats, stocks and production, picks
 * objectives, and then builds a fresh game in the Realm database. Load_Custom_Data fills the
 * slider lists from the parallel Data_Custom arrays and string resources. The adapters report
 * slider progress, which is turned into real values in place. Update_Views shows the widgets for
 * the current stage and allows Next only when that stage's input is valid. Start then runs
 * Load_Values, Prepare_Custom_Database and Start_Transition in that order, because the database
 * write reads factor_value and the pruned objective list that Load_Values prepares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;
using Pandemic_Leader.Helpers.Game_Custom;
using static Pandemic_Leader.Helpers.Data;
using static Pandemic_Leader.Helpers.Data_Decision;
using static Pandemic_Leader.Helpers.Data_Event;
using Objective = Pandemic_Leader.Helpers.Game_Custom.Objective;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_CustomGame : BaseDialogFragment
    {
        /// <summary>
        /// Contract the hosting activity must meet. OnAttach casts the context to it, and every
        /// sound, game-rule lookup and database access in this dialog goes through it.
        /// </summary>
        public interface ICommunicator
        {
            void Start_Transition(int[] selected);
            void Click(int sound);
            int Get_Stage(int value);
            int Check_Delay(int i, int type, int difficulty);
            int Get_Duration(int type, int duration, int stage);
            int Get_Requirement(int requirement, int type, int stage);
            int Get_Criteria(int criteria, int stage);
            int Get_State(int country, int stat);
            Realms.Realm Get_Realm();
        }

        /// <summary>
        /// Set in OnAttach and used from the click handlers and the database write, so the dialog
        /// depends on being attached to an implementing activity.
        /// </summary>
        private ICommunicator mcallback;

        private ImageButton b_next, b_prev, b_cancel;
        private Button b_start;
        private ImageView i_difficulty;
        private TextView t_selection_alert, t_difficulty;
        private EditText et_country_name, et_pandemic_name;
        private ConstraintLayout cl_country, cl_difficulty;

        private RecyclerView rv_pandemic, rv_country_initial, rv_country_stock, rv_country_stat, rv_country_production, rv_objectives;
        private Adapter_Common ad_pandemic, ad_country_initial, ad_country_stat, ad_country_stock, ad_country_production;
        private Adapter_Custom_Objective ad_custom_objective;
        /// <summary>
        /// Random source for the per-state weights and infectivity, so two custom games built with
        /// the same settings still get different state splits.
        /// </summary>
        private Random random = new Random();
        private readonly List<Common> pandemic_chars = new List<Common>();
        private readonly List<Common> country_initial = new List<Common>();
        private readonly List<Common> country_stat = new List<Common>();
        private readonly List<Common> country_stock = new List<Common>();
        private readonly List<Common> country_production = new List<Common>();
        private readonly List<Objective> custom_objectives = new List<Objective>();
        private readonly List<Objective> shown_objectives = new List<Objective>();

        /// <summary>
        /// stage is the wizard step and also the index into the game_start_custom_selection prompt
        /// array. mandatory counts selected objectives flagged Mandatory and is reused as the
        /// difficulty level. objectives counts all selected objectives and gates the Next button at
        /// stages 8 and 9.
        /// </summary>
        private int stage, mandatory, objectives;
        /// <summary>
        /// Ten factor values, written only by Load_Values and read by Get_Rate and the Factor
        /// records, so factor_images must not be longer than ten.
        /// </summary>
        private int[] factor_value = new int[10];

        /// <summary>
        /// The looping colour animator on the prompt text. It is created in OnCreateView and has to
        /// be cancelled in OnDestroy because it repeats forever.
        /// </summary>
        ObjectAnimator an;

        /// <summary>
        /// Cancels the infinite animator before teardown so it does not keep animating a view that
        /// no longer belongs to a live dialog.
        /// </summary>
        public override void OnDestroy()
        {
            an.Cancel();
            base.OnDestroy();
        }

        /// <summary>
        /// Casts the host context to ICommunicator. A host that does not implement it gets a plain
        /// Exception naming the context, not the cast error.
        /// </summary>
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            try
            {
                mcallback = (ICommunicator)context;
            }
            catch (Exception)
            {
                throw new Exception(context.ToString() + "must implement ICommunication");
            }
        }

        /// <summary>
        /// Makes the dialog window transparent and fills the screen, and applies the dialog
        /// animation style before the base class shows it.
        /// </summary>
        public override void OnStart()
        {
            Dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            Dialog.Window.Attributes.WindowAnimations = Resource.Style.DialogTheme_NoActionBar;
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            base.OnStart();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Builds the wizard UI. Load_Custom_Data runs before any adapter is created, so each
        /// adapter binds to an already filled list.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.dialog_custom_game, container, false);

            Load_Custom_Data();

            b_next = view.FindViewById<ImageButton>(Resource.Id.b_next);
            b_prev = view.FindViewById<ImageButton>(Resource.Id.b_prev);
            b_cancel = view.FindViewById<ImageButton>(Resource.Id.b_cancel);
            b_start = view.FindViewById<Button>(Resource.Id.b_start);

            i_difficulty = view.FindViewById<ImageView>(Resource.Id.i_difficulty);

            t_selection_alert = view.FindViewById<TextView>(Resource.Id.t_selection_alert);
            t_difficulty = view.FindViewById<TextView>(Resource.Id.t_difficulty);
            et_country_name = view.FindViewById<EditText>(Resource.Id.et_country_name);
            et_pandemic_name = view.FindViewById<EditText>(Resource.Id.et_pandemic_name);
            // Both name fields re-run Update_Views on every edit, so Next appears as soon as a
            // name reaches five characters.
            et_pandemic_name.AfterTextChanged += delegate { Update_Views(); };
            et_country_name.AfterTextChanged += delegate { Update_Views(); };

            cl_country = view.FindViewById<ConstraintLayout>(Resource.Id.cl_country);
            cl_difficulty = view.FindViewById<ConstraintLayout>(Resource.Id.cl_difficulty);

            rv_pandemic = view.FindViewById<RecyclerView>(Resource.Id.rv_pandemic);
            rv_country_stock = view.FindViewById<RecyclerView>(Resource.Id.rv_country_stock);
            rv_country_stat = view.FindViewById<RecyclerView>(Resource.Id.rv_country_stat);
            rv_country_production = view.FindViewById<RecyclerView>(Resource.Id.rv_country_production);
            rv_country_initial = view.FindViewById<RecyclerView>(Resource.Id.rv_country_initial);
            rv_objectives = view.FindViewById<RecyclerView>(Resource.Id.rv_objectives);

            // Each slider list gets its own adapter over the matching list. The handlers change
            // Common.Value in place and call NotifyItemChanged, so the adapters must keep the list
            // reference and not a copy.
            rv_pandemic.SetLayoutManager(new LinearLayoutManager(Context));
            ad_pandemic = new Adapter_Common(pandemic_chars);
            rv_pandemic.SetAdapter(ad_pandemic);
            ad_pandemic.ProgressChange += Ad_Pandemic_ProgressChange;

            rv_country_initial.SetLayoutManager(new LinearLayoutManager(Context));
            ad_country_initial = new Adapter_Common(country_initial);
            rv_country_initial.SetAdapter(ad_country_initial);
            ad_country_initial.ProgressChange += Ad_Country_Initial_ProgressChange;

            rv_country_stat.SetLayoutManager(new LinearLayoutManager(Context));
            ad_country_stat = new Adapter_Common(country_stat);
            rv_country_stat.SetAdapter(ad_country_stat);
            ad_country_stat.ProgressChange += Ad_Country_Stat_ProgressChange;

            rv_country_stock.SetLayoutManager(new LinearLayoutManager(Context));
            ad_country_stock = new Adapter_Common(country_stock);
            rv_country_stock.SetAdapter(ad_country_stock);
            ad_country_stock.ProgressChange += Ad_Country_Stock_ProgressChange;

            rv_country_production.SetLayoutManager(new LinearLayoutManager(Context));
            ad_country_production = new Adapter_Common(country_production);
            rv_country_production.SetAdapter(ad_country_production);
            ad_country_production.ProgressChange += Ad_Country_Production_ProgressChange;

            rv_objectives.SetLayoutManager(new LinearLayoutManager(Context));
            // The objective adapter is bound to shown_objectives rather than custom_objectives.
            // Update_Views refills it with a different subset at stages 7, 8 and 9.
            ad_custom_objective = new Adapter_Custom_Objective(shown_objectives, Context);
            rv_objectives.SetAdapter(ad_custom_objective);
            ad_custom_objective.ItemClick += Ad_Custom_Objective_ItemClick;

            // Previous and Next only step stage by one. The range 0 to 10 is kept only by
            // Update_Views hiding Previous at 0 and Next at 10.
            b_prev.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                stage--;
                Update_Views();
            };

            b_next.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                stage++;
                Update_Views();
            };

            // Order matters here: Load_Values must fill factor_value and drop unselected
            // objectives before Prepare_Custom_Database reads them, and the transition starts only
            // after the database is written.
            b_start.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Load_Values();
                Prepare_Custom_Database();
                // Passes two -1 placeholders and the mandatory count, which serves as the
                // difficulty.
                mcallback.Start_Transition(new int[] { -1, -1, mandatory });
                Dismiss();
            };

            b_cancel.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            };

            // Makes the hint text pulse between yellow and orange until the dialog is destroyed,
            // reversing every second.
            an = ObjectAnimator.OfArgb(t_selection_alert, "textColor", (int)Color.Yellow, (int)Color.Orange);
            an.SetDuration(1000);
            an.RepeatCount = ValueAnimator.Infinite;
            an.RepeatMode = ValueAnimatorRepeatMode.Reverse;
            an.Start();

            // Shows the stage 0 prompt. Later prompts are set by Update_Views from the same array.
            t_selection_alert.Text = Resources.GetStringArray(Resource.Array.game_start_custom_selection)[0];
            return view;
        }

        /// <summary>
        /// Toggles the tapped objective and recounts both totals. The tapped row's Index is used as
        /// its position in custom_objectives, so Index must equal the list position until
        /// Load_Values prunes the list.
        /// </summary>
        private void Ad_Custom_Objective_ItemClick(object sender, Adapter_Custom_Objective.Adapter_Custom_ObjectiveClickEventArgs e)
        {
            // At stage 7 the first three objectives act like radio buttons. All three are cleared
            // and then the tapped one is toggled, so a tap always leaves exactly that one
            // selected, even when it was already selected.
            if (stage == 7)
                for (int i = 0; i < 3; i++)
                    custom_objectives[i].Selected = false;

            custom_objectives[shown_objectives[e.Position].Index].Selected = !custom_objectives[shown_objectives[e.Position].Index].Selected;
            // Recounted from scratch on each tap. For example, one objective from stage 7 plus two
            // optional ones gives mandatory 1 and objectives 3, which opens Next at stage 8.
            mandatory = custom_objectives.Where(c => c.Mandatory && c.Selected).Count();
            objectives = custom_objectives.Where(c => c.Selected).Count();
            // The difficulty label follows mandatory, so it changes live as mandatory objectives
            // are added at stage 9.
            Update_Difficulty();
            Update_Views();
        }

        /// <summary>
        /// Turns the slider position into a value: progress × Step_Size + Range_Min. For example,
        /// min 10, step 5 and progress 3 gives 25. The row is then rebound to show the new number.
        /// </summary>
        private void Ad_Country_Production_ProgressChange(object sender, Adapter_CommonOnChangeEventArgs e)
        {
            country_production[e.Position].Value = e.Value * country_production[e.Position].Step_Size + country_production[e.Position].Range_Min;
            ad_country_production.NotifyItemChanged(e.Position);
        }

        /// <summary>
        /// Same progress-to-value formula as the other slider handlers, applied to the stock list.
        /// Load_Values later copies these values into factor_value.
        /// </summary>
        private void Ad_Country_Stock_ProgressChange(object sender, Adapter_CommonOnChangeEventArgs e)
        {
            country_stock[e.Position].Value = e.Value * country_stock[e.Position].Step_Size + country_stock[e.Position].Range_Min;
            ad_country_stock.NotifyItemChanged(e.Position);
        }

        /// <summary>
        /// Same formula for country stats. Their values later drive Get_Stage lookups for decisions
        /// and parameters.
        /// </summary>
        private void Ad_Country_Stat_ProgressChange(object sender, Adapter_CommonOnChangeEventArgs e)
        {
            country_stat[e.Position].Value = e.Value * country_stat[e.Position].Step_Size + country_stat[e.Position].Range_Min;
            ad_country_stat.NotifyItemChanged(e.Position);
        }

        /// <summary>
        /// Same formula for the initial country figures, which feed cash, income, popularity,
        /// support, population and workforce.
        /// </summary>
        private void Ad_Country_Initial_ProgressChange(object sender, Adapter_CommonOnChangeEventArgs e)
        {
            country_initial[e.Position].Value = e.Value * country_initial[e.Position].Step_Size + country_initial[e.Position].Range_Min;
            ad_country_initial.NotifyItemChanged(e.Position);
        }

        /// <summary>
        /// Same formula for pandemic traits. Entries 0 to 3 later set the detection, transmission,
        /// mortality and mutation rates.
        /// </summary>
        private void Ad_Pandemic_ProgressChange(object sender, Adapter_CommonOnChangeEventArgs e)
        {
            pandemic_chars[e.Position].Value = e.Value * pandemic_chars[e.Position].Step_Size + pandemic_chars[e.Position].Range_Min;
            ad_pandemic.NotifyItemChanged(e.Position);
        }

        /// <summary>
        /// Recomputes every stage-dependent widget from stage and the current counts. It is called
        /// after each navigation, name edit and objective tap.
        /// </summary>
        private void Update_Views()
        {
            t_selection_alert.Text = Resources.GetStringArray(Resource.Array.game_start_custom_selection)[stage];

            b_prev.Visibility = stage > 0 ? ViewStates.Visible : ViewStates.Gone;
            // Next stays hidden at stage 10. Stages 0 and 2 need a name longer than four
            // characters, stage 7 needs exactly one mandatory pick, stage 8 needs exactly three
            // picks in total, and stage 9 needs fewer than six.
            b_next.Visibility = stage < 10 && (stage != 0 || et_pandemic_name.Text.Length > 4) && (stage != 2 || et_country_name.Text.Length > 4)
                                && (stage != 7 || mandatory == 1) && (stage != 8 || objectives == 3) && (stage != 9 || objectives < 6) ? ViewStates.Visible : ViewStates.Gone;

            // Stages 1 and 3 to 6 each show one slider list. The objective list covers stages 7 to
            // 9, the country panel shows from stage 2 on, difficulty shows from stage 7, and Start
            // shows only at 10.
            rv_pandemic.Visibility = stage == 1 ? ViewStates.Visible : ViewStates.Gone;
            rv_country_initial.Visibility = stage == 3 ? ViewStates.Visible : ViewStates.Gone;
            rv_country_stat.Visibility = stage == 4 ? ViewStates.Visible : ViewStates.Gone;
            rv_country_stock.Visibility = stage == 5 ? ViewStates.Visible : ViewStates.Gone;
            rv_country_production.Visibility = stage == 6 ? ViewStates.Visible : ViewStates.Gone;
            rv_objectives.Visibility = stage > 6 && stage < 10 ? ViewStates.Visible : ViewStates.Gone;
            cl_country.Visibility = stage > 1 ? ViewStates.Visible : ViewStates.Gone;
            cl_difficulty.Visibility = stage > 6 ? ViewStates.Visible : ViewStates.Gone;
            b_start.Visibility = stage == 10 ? ViewStates.Visible : ViewStates.Gone;

            // Each name can be edited only at its own stage. Outside it the field is disabled and
            // made unfocusable, so the name cannot change after Next was allowed.
            et_pandemic_name.Enabled = stage == 0;
            if (stage == 0) et_pandemic_name.FocusableInTouchMode = true; else et_pandemic_name.Focusable = false;

            et_country_name.Enabled = stage == 2;
            if (stage == 2) et_country_name.FocusableInTouchMode = true; else et_country_name.Focusable = false;

            // The shown list is rebuilt only at stages 7 to 9. At other stages it keeps its last
            // contents, but the objective list is hidden then.
            if (stage == 7)
            {
                shown_objectives.Clear();
                // Stage 7 offers the first three objectives, the pool the single required
                // mandatory pick comes from.
                shown_objectives.AddRange(custom_objectives.Take(3));
                ad_custom_objective.NotifyDataSetChanged();
            }
            else if (stage == 8)
            {
                shown_objectives.Clear();
                // Stage 8 offers every non-mandatory objective, and the player must end with three
                // selected in total.
                shown_objectives.AddRange(custom_objectives.Where(c => !c.Mandatory));
                ad_custom_objective.NotifyDataSetChanged();
            }
            else if (stage == 9)
            {
                shown_objectives.Clear();
                // Stage 9 offers the mandatory objectives beyond the first three. Each extra one
                // raises mandatory and so the difficulty.
                shown_objectives.AddRange(custom_objectives.Skip(3).Where(c => c.Mandatory));
                ad_custom_objective.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Maps mandatory to one of three tiers: 0 or 1 gives the first (blue gem), 2 the second
        /// (green), and 3 or more the third (pink).
        /// </summary>
        private void Update_Difficulty()
        {
            if (mandatory < 2)
            {
                i_difficulty.SetImageResource(Resource.Drawable.st_gem_blue);
                t_difficulty.Text = Resources.GetStringArray(Resource.Array.game_settings_setup_difficulty)[0];
            }
            else if (mandatory == 2)
            {
                i_difficulty.SetImageResource(Resource.Drawable.st_gem_green);
                t_difficulty.Text = Resources.GetStringArray(Resource.Array.game_settings_setup_difficulty)[1];
            }
            else
            {
                i_difficulty.SetImageResource(Resource.Drawable.st_gem_pink);
                t_difficulty.Text = Resources.GetStringArray(Resource.Array.game_settings_setup_difficulty)[2];
            }
        }

        /// <summary>
        /// Builds each slider entry from parallel arrays at the same index. Every title, detail,
        /// image, min, max, step, unit and type array must be at least as long as its default
        /// array, or the loop throws.
        /// </summary>
        private void Load_Custom_Data()
        {
            for (int i = 0; i < Data_Custom.pandemic_default.Length; i++)
                pandemic_chars.Add(new Common
                {
                    Title = Resources.GetStringArray(Resource.Array.game_settings_custom_title)[i],
                    Image = Data_Custom.pandemic_image[i],
                    Detail = Resources.GetStringArray(Resource.Array.game_settings_custom_detail)[i],
                    Value = Data_Custom.pandemic_default[i],
                    Range_Min = Data_Custom.pandemic_min[i],
                    Range_Max = Data_Custom.pandemic_max[i],
                    Step_Size = Data_Custom.pandemic_step[i],
                    Unit = Data_Custom.pandemic_unit[i],
                    Type = Data_Custom.pandemic_type[i]
                });


            for (int i = 0; i < Data_Custom.country_initial_default.Length; i++)
                country_initial.Add(new Common
                {
                    Title = Resources.GetStringArray(Resource.Array.game_settings_country_initial_title)[i],
                    Image = Data_Custom.country_initial_image[i],
                    Detail = Resources.GetStringArray(Resource.Array.game_settings_country_initial_detail)[i],
                    Value = Data_Custom.country_initial_default[i],
                    Range_Min = Data_Custom.country_initial_min[i],
                    Range_Max = Data_Custom.country_initial_max[i],
                    Step_Size = Data_Custom.country_initial_step[i],
                    Unit = Data_Custom.country_initial_unit[i],
                    Type = Data_Custom.country_initial_type[i]
                });

            for (int i = 0; i < Data_Custom.country_stat_default.Length; i++)
                country_stat.Add(new Common
                {
                    Title = Resources.GetStringArray(Resource.Array.game_settings_country_stats_title)[i],
                    Image = Data_Custom.country_stat_image[i],
                    Detail = Resources.GetStringArray(Resource.Array.game_settings_country_stats_detail)[i],
                    Value = Data_Custom.country_stat_default[i],
                    Range_Min = Data_Custom.country_stat_min[i],
                    Range_Max = Data_Custom.country_stat_max[i],
                    Step_Size = Data_Custom.country_stat_step[i],
                    Unit = Data_Custom.country_stat_unit[i],
                    Type = Data_Custom.country_stat_type[i]
                });

            // Stock and production entries set no Type, unlike the other three lists.
            for (int i = 0; i < Data_Custom.country_stock_default.Length; i++)
                country_stock.Add(new Common
                {
                    Title = Resources.GetStringArray(Resource.Array.game_settings_country_resource_title)[i],
                    Image = Data_Custom.country_stock_image[i],
                    Detail = Resources.GetStringArray(Resource.Array.game_settings_country_stock_detail)[i],
                    Value = Data_Custom.country_stock_default[i],
                    Range_Min = Data_Custom.country_stock_min[i],
                    Range_Max = Data_Custom.country_stock_max[i],
                    Step_Size = Data_Custom.country_stock_step[i],
                    Unit = Data_Custom.country_stock_unit[i]
                });

            for (int i = 0; i < Data_Custom.country_production_default.Length; i++)
                country_production.Add(new Common
                {
                    Title = Resources.GetStringArray(Resource.Array.game_settings_country_production_title)[i],
                    Image = Data_Custom.country_production_image[i],
                    Detail = Resources.GetStringArray(Resource.Array.game_settings_country_production_detail)[i],
                    Value = Data_Custom.country_production_default[i],
                    Range_Min = Data_Custom.country_production_min[i],
                    Range_Max = Data_Custom.country_production_max[i],
                    Step_Size = Data_Custom.country_production_step[i],
                    Unit = Data_Custom.country_production_unit[i]
                });

            // Objectives start unselected. Index comes from objective_index and is later used both
            // as a list position and as the key into objective_type.
            for (int i = 0; i < objective_index.Length; i++)
                custom_objectives.Add(new Objective
                {
                    Index = objective_index[i],
                    Title = Resources.GetStringArray(Resource.Array.game_settings_setup_objectives)[i],
                    Detail = Resources.GetStringArray(Resource.Array.game_settings_setup_objectives_detail)[i],
                    Mandatory = objective_mandatory[i],
                    Value = objective_value[i],
                    Selected = false
                });
        }

        /// <summary>
        /// Prepares values for the database write. It runs only on Start, right before the dialog
        /// is dismissed, because after the pruning below list positions no longer follow Index.
        /// </summary>
        private void Load_Values()
        {
            for (int i = 0; i < 10; i++)
            {
                // Factor 0 is fixed at 5, factors 3 to 6 take the first four stock values, and
                // every other factor is 0. This needs at least four stock entries.
                if (i == 0) factor_value[i] = 5;
                else if (i > 2 && i < 7) factor_value[i] = country_stock[i - 3].Value;
                else factor_value[i] = 0;
            }

            // Keeps only the selected objectives, so Prepare_Custom_Database writes exactly the
            // player's picks.
            custom_objectives.RemoveAll(c => !c.Selected);
        }

        /// <summary>
        /// Rebuilds the whole game in one Realm write transaction. The store is emptied first, then
        /// the country, factors, pandemic, objectives, parameters, alerts, decisions, events,
        /// ministries and stage record are added.
        /// </summary>
        private void Prepare_Custom_Database()
        {
            mcallback.Get_Realm().Write(() =>
            {
                // Wipes every stored object, so no previous game survives. It also means the adds
                // below with update set to false do not meet existing objects.
                mcallback.Get_Realm().RemoveAll();

                // Country population is the slider value in millions. Cash and income keep copies
                // of their starting values in Initial_Cash and Initial_Income.
                var country = new Country
                {
                    Name = et_country_name.Text,
                    Leader = Resources.GetStringArray(Resource.Array.game_default)[0],
                    Flag_Image = Resource.Drawable.country_earth,
                    Cash = country_initial[0].Value,
                    Initial_Cash = country_initial[0].Value,
                    Income = country_initial[1].Value,
                    Initial_Income = country_initial[1].Value,
                    Popularity = country_initial[2].Value,
                    Min_Support = country_initial[3].Value,
                    Population = country_initial[4].Value * 1000000,
                    Initial_WorkForce = country_initial[5].Value,
                    WorkForce = country_initial[5].Value
                };

                // States
                List<int> weights = new List<int>();
                // Ten states, each with a weight from 50 to 99 and an infectivity from 10 to 99,
                // since Random.Next excludes its upper bound.
                List<int> infectivity = new List<int>();
                for (int i = 0; i < 10; i++)
                {
                    weights.Add(random.Next(50, 100));
                    infectivity.Add(random.Next(10, 100));
                }

                // Income is split across states in proportion to their weights.
                double income_per_weight = (double)(country_initial[1].Value) / (weights.Sum());

                // Each state gets a tenth of the country population (value × 100,000 against value
                // × 1,000,000). Its income is its weighted share rounded to a multiple of 50. For
                // example, income 10000, weight sum 750 and weight 75 give 13.33 × 75 = 1000,
                // which stays 1000. The state totals may differ slightly from the country income
                // because of this rounding.
                for (int i = 0; i < 10; i++)
                {
                    var state = new State
                    {
                        Name = et_country_name.Text + "_" + (i + 1).ToString(),
                        Population = country_initial[4].Value * 100000,
                        Infected = 0,
                        Stage_Infection = 0,
                        Income = (int)(Math.Round(income_per_weight * weights[i] / 50.0) * 50),
                        Infectivity = infectivity[i]
                    };

                    // Every state gets one action per state_action_income entry. Only action type
                    // 0 starts active and approved.
                    for (int j = 0; j < state_action_income.Length; j++)
                        state.Actions.Add(new State_Action
                        {
                            Type = j,
                            Name = Resources.GetStringArray(Resource.Array.game_actions_title)[j],
                            Active = j == 0,
                            Approval = j == 0
                        });
                    // States are added to the country before the country itself is added to the
                    // realm.
                    country.States.Add(state);
                }

                // Stats
                for (int i = 0; i < country_stat.Count; i++)
                    country.Stats.Add(new Country_Stat
                    {
                        Type = country_stat[i].Type,
                        Title = country_stat[i].Title,
                        Detail = country_stat[i].Detail,
                        Stage = mcallback.Get_Stage(country_stat[i].Value),
                        Value = country_stat[i].Value,
                        Default_Value = country_stat[i].Value,
                        Low = Resources.GetStringArray(Resource.Array.game_stats_low)[i],
                        High = Resources.GetStringArray(Resource.Array.game_stats_high)[i],
                        Improved = false
                    });

                // Resources
                for (int i = 0; i < country_resource_state.Length; i++)
                    country.Resources.Add(new Country_Resources
                    {
                        Type = i,
                        Name = Resources.GetStringArray(Resource.Array.game_country_resources)[i],
                        Image = country_resource_image[i],
                        State = country_resource_state[i],
                        Production = i < 3 ? country_production[i].Value : (i == 3 ? 1 : 0),
                        Usage = country_usage[i]
                    });

                // The country goes into the realm only after its states, stats and resources are
                // attached, so they are written together.
                mcallback.Get_Realm().Add(country, false);

                // Factors
                for (int i = 0; i < factor_images.Length; i++)
                {
                    // Each factor's effect is (value − median) × multiplier / 1000 for columns 0,
                    // 1 and 2 of factor_multiplier[0]. This is the same term Get_Rate sums for the
                    // pandemic rates.
                    mcallback.Get_Realm().Add(new Factor
                    {
                        Image = factor_images[i],
                        Title = Resources.GetStringArray(Resource.Array.game_factec_titles)[i],
                        Detail = Resources.GetStringArray(Resource.Array.game_factor_details)[i],
                        Value = factor_value[i],
                        Detection = (factor_value[i] - factor_median[i]) * factor_multiplier[0][i][0] / 1000,
                        Transmission = (factor_value[i] - factor_median[i]) * factor_multiplier[0][i][1] / 1000,
                        Mortality = (factor_value[i] - factor_median[i]) * factor_multiplier[0][i][2] / 1000,
                        Maxed = false
                    });
                }


                // Pandemic
                var pandemic = new Pandemic()
                {
                    Name = et_pandemic_name.Text,
                    Image = Resource.Drawable.waning_crescent,
                    Detail = Resources.GetStringArray(Resource.Array.game_default)[1],
                    Total_Infected = 0,
                    Healthy = country_initial[4].Value * 1000000,
                    Susceptible_Population = country_initial[4].Value * 1000000,
                    Vaccinated = 0,
                    Vaccination = 0,
                    Removed = 0,

                    Hidden_Transmission_Rate = (double)pandemic_chars[1].Value / 1000 - Get_Rate(1),
                    Transmission_Rate = ((double)pandemic_chars[1].Value / 1000 - Get_Rate(1)) / (country_initial[4].Value * 1000000),
                    Mortality_Rate = (double)pandemic_chars[2].Value / 100 - Get_Rate(2),
                    Recovery_Rate = Data.pandemic_recovery_rate[1] + Get_Rate(0) / 10,
                    Detection_Rate = (double)pandemic_chars[0].Value / 100 + Get_Rate(0),
                    Mutation_Rate = pandemic_chars[3].Value,
                };

                // The three history series start with a single zero entry.
                pandemic.Active_Infected.Add(0);
                pandemic.Recovered.Add(0);
                pandemic.Dead.Add(0);

                // The pandemic rates above are built from trait values adjusted by Get_Rate.
                // Transmission_Rate is the hidden rate divided by the total population, so it
                // depends on the same population slider as Healthy.
                mcallback.Get_Realm().Add(pandemic, false);

                // Objectives
                for (int i = 0; i < custom_objectives.Count; i++)
                    mcallback.Get_Realm().Add(new Helpers.Game.Objective
                    {
                        Index = custom_objectives[i].Index,
                        Title = custom_objectives[i].Title,
                        Detail = custom_objectives[i].Detail,
                        Mandatory = custom_objectives[i].Mandatory,
                        Type = objective_type[custom_objectives[i].Index],
                        State = 0,
                        Value = custom_objectives[i].Value
                    }, false);

                // Parameters
                var parameter = new Parameter
                {
                    DateTime = new DateTimeOffset(2021, 01, 01, 9, 0, 0, TimeSpan.Zero),
                    Variable_Chance = 100,
                    Variable_Research = mcallback.Get_Stage(country_stat[3].Value) - 3,
                    Variable_Trade = mcallback.Get_Stage(country_stat[4].Value) - 3,
                    Selection_Pandemic = 0,
                    Selection_Country = -1,
                    Selection_Difficulty = mandatory,

                    Hour_Counter = 0,
                    Day_Counter = 0,
                    Interval_Counter = 0,
                    Event_Counter = 0,
                    Bonus_Indicator = false,

                    Decision_Counter = 0,
                    Funding_Counter = 30,
                    Meeting_Counter = 0,
                    Bonus_Counter = 0,

                    Deal_Counter = 0,
                    No_Decision_Counter = 0,
                    Assist_Counter = 0,
                    Update = "",
                };
                // The parameter record is written with update false, like the other records,
                // relying on the store having been emptied at the start.
                mcallback.Get_Realm().Add(parameter, false);

                // Alert Settings
                for (int i = 0; i < 18; i++)
                {
                    // Creates 18 alert settings, all on, so both string arrays need at least 18
                    // entries.
                    var alert = new Alert
                    {
                        Type = i,
                        Title = Resources.GetStringArray(Resource.Array.game_settings_titles)[i],
                        Action = Resources.GetStringArray(Resource.Array.game_settings_actions)[i],
                        State = true
                    };
                    mcallback.Get_Realm().Add(alert, false);
                }

                // Decisions
                for (int i = 0; i < ministry.Length; i++)
                {
                    // Decisions get a 1-based Index. Duration depends on the stage of stat 1,
                    // Criteria on stat 0, and each requirement on stat 2, all through the host
                    // callbacks.
                    var decision = new Decision
                    {
                        Index = i + 1,
                        Ministry = ministry[i],
                        Title = Resources.GetStringArray(Resource.Array.game_decisions_titles)[i],
                        Title_Type = title_type[i],
                        Detail = Resources.GetStringArray(Resource.Array.game_decisions_detail)[i],
                        Duration = mcallback.Get_Duration(decision_type[i], duration[i], mcallback.Get_Stage(country_stat[1].Value)),
                        Type = decision_type[i],
                        Progress = 0,
                        Chance = decision_chance[i],
                        Criteria = mcallback.Get_Criteria(criteria[i], mcallback.Get_Stage(country_stat[0].Value)),
                        Stage_Infection = stage_infection[i],
                        Stage_Action = stage_action[i],
                        Stage_Cure = stage_cure[i],
                        State = decision_state[i],
                        Fail_Timer = fail_timer[i],
                        Fail_Current = fail_timer[i],
                        Critical = critical[i],
                        Impact = impact[i]
                    };
                    // Adds one requirement per DecisionRequirementsFactor value below MAX, each
                    // adjusted for its factor position j.
                    for (int j = 0; j < (int)DecisionRequirementsFactor.MAX; j++)
                        decision.Requirements.Add(mcallback.Get_Requirement(requirement[i][j], j, mcallback.Get_Stage(country_stat[2].Value)));
                    foreach (var value in lockers[i])
                        decision.Lockers.Add(value);
                    foreach (var value in unlockers[i])
                        decision.UnLockers.Add(value);
                    // Lockers and unlockers are copied into the record's collections before the
                    // decision is added to the realm.
                    mcallback.Get_Realm().Add(decision, false);
                }

                // Event Settings
                for (int i = 0; i < event_ministry.Length; i++)
                {
                    // Delay is adjusted by Check_Delay using the mandatory count as difficulty,
                    // and Initial_Delay keeps the unadjusted value.
                    var _event = new Event
                    {
                        Index = i + 1,
                        Title = Resources.GetStringArray(Resource.Array.game_events_titles)[i],
                        Detail = Resources.GetStringArray(Resource.Array.game_events_details)[i],
                        Ministry = event_ministry[i],
                        Ministry_Name = Resources.GetStringArray(Resource.Array.ministry_full_name)[event_ministry[i]],
                        Stage_Infection = event_stage_infection[i],
                        Stage_Action = event_stage_action[i],
                        Stage_Cure = event_stage_cure[i],
                        State = event_state[i],
                        Delay = mcallback.Check_Delay(event_delay[i], event_ministry[i], mandatory),
                        Initial_Delay = event_delay[i],
                        Activator_Value = event_activator_value[i],
                        Activator_Type = event_activator_type[i],
                        Type = event_type[i]
                    };
                    // Four activator flags, one each for infection stage, action stage, cure stage
                    // and activator type. A flag starts true when its value is 0.
                    _event.Activator.Add(_event.Stage_Infection == 0 ? true : false);
                    _event.Activator.Add(_event.Stage_Action == 0 ? true : false);
                    _event.Activator.Add(_event.Stage_Cure == 0 ? true : false);
                    _event.Activator.Add(_event.Activator_Type == 0 ? true : false);

                    // Copies the event's trigger, impact, locker and unlocker lists element by
                    // element from the tables at the same index.
                    foreach (var item in stage_triggers[i])
                        _event.Stage_Trigger.Add(item);
                    foreach (var item in event_impact_type[i])
                        _event.Impact_Type.Add(item);
                    foreach (var item in event_impact_value[i])
                        _event.Impact_Value.Add(item);
                    foreach (var item in event_locker[i])
                        _event.Event_Locker.Add(item);
                    foreach (var item in event_unlocker[i])
                        _event.Event_Unlocker.Add(item);
                    foreach (var item in event_impact_stat_type[i])
                        _event.Impact_Stat_Type.Add(item);
                    foreach (var item in event_impact_stat_value[i])
                        _event.Impact_Stat_Value.Add(item);
                    // The event is added only after all of its collections are filled.
                    mcallback.Get_Realm().Add(_event, false);
                }

                // Ministry
                for (int i = 0; i < ministry_images.Length; i++)
                {
                    // Ministry support starts at 99 − 10 × mandatory. For example, one mandatory
                    // objective gives 89 and three give 69.
                    mcallback.Get_Realm().Add(new Ministry
                    {
                        Index = i,
                        Full_Name = Resources.GetStringArray(Resource.Array.ministry_full_name)[i],
                        Name = Resources.GetStringArray(Resource.Array.ministry_name)[i],
                        Detail = Resources.GetStringArray(Resource.Array.ministry_detail)[i],
                        Image = ministry_images[i],
                        Activity = 0,
                        Meeting = 0,
                        Support = 99 - mandatory * 10,
                        Assist = false,
                        Trade = false
                    }, false);
                }

                // Stage
                mcallback.Get_Realm().Add(new Stage
                {
                    Infection = 0,
                    Action = 0,
                    Cure = 0
                }, false);
            });
        }

        /// <summary>
        /// Sums (factor value − median) × multiplier / 1000 over every factor for one column. Type
        /// 0, 1 and 2 are the same columns used for Detection, Transmission and Mortality, so it
        /// must run after Load_Values has filled factor_value.
        /// </summary>
        private double Get_Rate(int type)
        {
            double value = 0;
            for (int i = 0; i < factor_images.Length; i++)
                value += (factor_value[i] - factor_median[i]) * factor_multiplier[0][i][type] / 1000;
            return value;
        }
    }
}
