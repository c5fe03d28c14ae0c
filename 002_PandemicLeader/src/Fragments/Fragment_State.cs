/*
 * Shows a map of one country with a marker per state, and lets the player look at the whole
 * country or zoom into one state to see its income, infections per million, pending requirements
 * and list of actions. The host activity, reached through ICommunicator, supplies the Realm that
 * holds the Country, Pandemic, Parameter, Factor and Ministry objects read here. Buttons, marker
 * clicks and map clicks set the zoomed flag, the selected state index and the label values, then
 * animate the camera. The camera-idle handler redraws the markers and details from those fields. A
 * Realm notification on the states keeps markers and lists current, and the action dialog's result
 * is written back to the game objects in a single Realm write.
 */
using System;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Android.Gms.Maps;
using System.Linq;
using Pandemic_Leader.Helpers;
using System.Collections.Generic;
using Android.Content;
using Realms;

namespace Pandemic_Leader.Fragments
{
    /// <summary>
    /// Receives the map through IOnMapReadyCallback, so OnMapReady runs only after OnCreateView has
    /// requested the map asynchronously.
    /// </summary>
    public class Fragment_State : Fragment, IOnMapReadyCallback
    {
        /// <summary>
        /// Local copy of country.States, rebuilt on every change notification; marker i and list
        /// position i refer to the same state.
        /// </summary>
        private List<Helpers.Game.State> states = new List<Helpers.Game.State>();
        /// <summary>
        /// Backing list shared with ad_action by reference, so it is cleared and refilled in place
        /// and the adapter is then notified.
        /// </summary>
        private List<Helpers.Game.State_Action> actions = new List<Helpers.Game.State_Action>();
        /// <summary>
        /// Backing list shared with ad_req by reference; it is only filled while a single state is
        /// shown.
        /// </summary>
        private List<Helpers.Game.State_Requirement> reqs = new List<Helpers.Game.State_Requirement>();

        private ImageButton b_cancel, b_zoom_out, b_prev, b_next;

        private TextView t_country, t_infected, t_infection_stage, t_income, t_action_stage;
        private RecyclerView rv_action, rv_req;
        private Adapter_State_Action ad_action;
        private Adapter_State_Req ad_req;
        private RecyclerView.LayoutManager lm_state;
        private SnapHelper helper;
        private RecyclerView.SmoothScroller ss;
        /// <summary>
        /// At most one action dialog is tracked at a time; Close_Dialog dismisses it and sets it
        /// back to null.
        /// </summary>
        private DialogFragment dialogFragment;
        private Helpers.Game.Country country;
        private Helpers.Game.Pandemic pandemic;
        private Helpers.Game.Parameter parameters;

        private List<Helpers.Game.Factor> factors;

        private GoogleMap map;
        private List<Marker> markers = new List<Marker>();

        /// <summary>
        /// The state field is the index into states of the selected state and starts at 0; name,
        /// income and infected hold the values the camera-idle handler writes into the labels.
        /// </summary>
        private int country_index, state, income, infected;
        private string name;
        /// <summary>
        /// zoomed is true while a single state is shown. loaded turns true at the first camera
        /// idle, and state notifications are ignored until then.
        /// </summary>
        private bool show_actions = true, zoomed, loaded;

        private const string REQ = "Decision", ACTION = "Action";

        /// <summary>
        /// Subscription handle for the state notifications, released in OnDestroy.
        /// </summary>
        private IDisposable token_state;

        private ICommunicator mcallback;

        /// <summary>
        /// Binds the host activity as the callback; a host that cannot be cast to ICommunicator
        /// makes the attach throw.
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

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Country index into the bounds tables in Helpers.Data, defaulting to 0 when the
            // argument is absent.
            country_index = Arguments.GetInt("Country", 0);
            base.OnCreate(savedInstanceState);
        }

        public override void OnDestroy()
        {
            Close_Dialog();
            token_state.Dispose();
            base.OnDestroy();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.page_state, container, false);

            // Each query takes the first object of its type in the Realm, so the screen works on a
            // single Country, Pandemic and Parameter record.
            country = mcallback.Get_Realm().All<Helpers.Game.Country>().FirstOrDefault();
            pandemic = mcallback.Get_Realm().All<Helpers.Game.Pandemic>().FirstOrDefault();
            parameters = mcallback.Get_Realm().All<Helpers.Game.Parameter>().FirstOrDefault();
            factors = mcallback.Get_Realm().All<Helpers.Game.Factor>().ToList();
            states.Clear();
            reqs.Clear();
            actions.Clear();

            // When Selection_Country is -1, the argument is overridden and the fixed index 8 is
            // used for the bounds tables.
            if (parameters.Selection_Country == -1)
            {
                country_index = 8;
            }

            states.AddRange(country.States);

            b_zoom_out = view.FindViewById<ImageButton>(Resource.Id.b_zoom_out);
            b_cancel = view.FindViewById<ImageButton>(Resource.Id.b_cancel);
            // Zooming out restores the country-wide values before the camera moves, because the
            // camera-idle handler reads them once the animation ends.
            b_zoom_out.Click += (o, e) =>
            {
                zoomed = false;
                name = country.Name;
                income = (int)country.Income;
                // Infections per million come from the last entry of the active-infected series;
                // for example, 500 infected in a population of 2,000,000 gives 500 * 1,000,000 /
                // 2,000,000 = 250.
                infected = (int)(pandemic.Active_Infected.Last() * 1000000 / country.Population);

                Zoom_To_Location(-1);
            };
            b_prev = view.FindViewById<ImageButton>(Resource.Id.b_prev);
            // Steps back through the states and wraps from index 0 to the last one; the button is
            // only visible while zoomed, so zoomed stays true.
            b_prev.Click += (o, e) =>
            {
                state--;
                if (state < 0)
                {
                    state = states.Count - 1;
                }
                name = states[state].Name;
                income = states[state].Income;
                infected = (int)(states[state].Infected * 1000000 / states[state].Population);

                Zoom_To_Location(state);
            };
            b_next = view.FindViewById<ImageButton>(Resource.Id.b_next);
            // Steps forward and wraps from the last state back to index 0, then updates the label
            // values for the new state.
            b_next.Click += (o, e) =>
            {
                state++;
                if (state == states.Count)
                {
                    state = 0;
                }
                name = states[state].Name;
                income = states[state].Income;
                infected = (int)(states[state].Infected * 1000000 / states[state].Population);

                Zoom_To_Location(state);
            };
            // Plays the click sound and removes this fragment, which ends in OnDestroy and the
            // disposal of the subscription.
            b_cancel.Click += (o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Activity.SupportFragmentManager.
                    BeginTransaction().
                    Remove(this).
                    Commit();
            };
            t_country = view.FindViewById<TextView>(Resource.Id.t_country);
            t_infected = view.FindViewById<TextView>(Resource.Id.t_infected);
            t_infection_stage = view.FindViewById<TextView>(Resource.Id.t_state_infection);
            t_action_stage = view.FindViewById<TextView>(Resource.Id.t_state_action);
            t_income = view.FindViewById<TextView>(Resource.Id.t_income);

            // The screen opens in the country-wide view, so the labels start with the country's
            // values.
            name = country.Name;
            income = (int)country.Income;
            infected = (int)(pandemic.Active_Infected.Last() * 1000000 / country.Population);

            lm_state = new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false);
            rv_action = view.FindViewById<RecyclerView>(Resource.Id.rv_custom);
            rv_action.SetLayoutManager(lm_state);
            ad_action = new Adapter_State_Action(actions);
            rv_action.SetAdapter(ad_action);
            // A click centres the tapped action in the horizontal list and opens the action dialog
            // for that position; negative positions are ignored.
            ad_action.ItemClick += (o, e) =>
            {
                if (e.Position > -1)
                {
                    ss = new CenterScroller(rv_action.Context)
                    {
                        TargetPosition = e.Position
                    };
                    lm_state.StartSmoothScroll(ss);
                    Android.Util.Log.Debug("State", "Showing Action");
                    Show_Dialog_Action(e.Position);
                }
            };
            // The pager snap keeps one action card aligned after each scroll or fling.
            helper = new PagerSnapHelper();
            helper.AttachToRecyclerView(rv_action);

            rv_req = view.FindViewById<RecyclerView>(Resource.Id.rv_req);
            rv_req.SetLayoutManager(new LinearLayoutManager(Context));
            ad_req = new Adapter_State_Req(reqs);
            rv_req.SetAdapter(ad_req);
            // The position is resolved against the selected state's Requirements rather than the
            // reqs copy, and the host is asked to show the matching decision and ministry.
            ad_req.ItemClick += (o, e) =>
            {
                if (e.Position > -1)
                {
                    var req = states[state].Requirements[e.Position];
                    mcallback.Show_Decision(req.Decision, req.Ministry);
                }
            };

            SupportMapFragment mapFragment = (SupportMapFragment)ChildFragmentManager
                .FindFragmentById(Resource.Id.map);
            mapFragment.GetMapAsync(this);

            // Handles changes to the country's state list, but only once the map has loaded and
            // while the Realm is still open. Callbacks without a change set are skipped.
            token_state = mcallback.Get_Realm().All<Helpers.Game.Country>().FirstOrDefault().States.SubscribeForNotifications((sender, changes, error) =>
            {
                if (!mcallback.Get_Realm().IsClosed && loaded)
                {
                    if (changes != null)
                    {
                        states.Clear();
                        states.AddRange(country.States);
                        // ModifiedIndices are positions in country.States, which line up with
                        // markers because Add_Markers builds one marker per state in the same
                        // order.
                        foreach (int i in changes.ModifiedIndices)
                        {
                            // The marker image index is the infection stage, plus 8 when the state
                            // has pending requirements; for example, stage 3 with requirements
                            // uses entry 11.
                            markers[i].SetIcon(BitmapDescriptorFactory.FromResource(Helpers.Data.state_marker[states[i].Stage_Infection + (states[i].Requirements.Count == 0 ? 0 : 8)]));
                            actions.Clear();
                            actions.AddRange(states[state].Actions);
                            if (zoomed)
                            {
                                // While zoomed, only a change to the shown state refreshes the
                                // requirement list and the labels.
                                if (i == state)
                                {
                                    reqs.Clear();
                                    reqs.AddRange(states[state].Requirements);
                                    ad_req.NotifyDataSetChanged();
                                    t_income.Text = states[state].Income + " M";
                                    t_infected.Text = ((int)(states[state].Infected * 1000000 / states[state].Population)) + "/M";
                                    t_action_stage.Text = actions.First(c => c.Active).Name;
                                    t_infection_stage.Text = Resources.GetStringArray(Resource.Array.state_infection)[states[state].Stage_Infection];
                                }
                            }
                            else
                            {
                                // In the country view, the list is rebuilt as one synthetic entry
                                // per action level, using the average active index over all
                                // states.
                                t_income.Text = country.Income + " M";
                                int approved = states[state].Actions.ToList().FindIndex(c => c.Approval);
                                int active_sum = 0;
                                for (int l = 0; l < country.States.Count; l++)
                                {
                                    active_sum += states[l].Actions.ToList().FindIndex(c => c.Active);
                                }
                                actions.Clear();
                                for (int l = 0; l < Helpers.Data.state_action_income.Length; l++)
                                {
                                    actions.Add(new Helpers.Game.State_Action
                                    {
                                        Type = l,
                                        Name = Resources.GetStringArray(Resource.Array.state_actions)[l],
                                        Active = l == active_sum / country.States.Count,
                                        Approval = approved == l
                                    });
                                }
                            }
                            ad_action.NotifyDataSetChanged();
                        }
                    }
                }
            });

            return view;
        }

        /// <summary>
        /// Styles the map, hooks up its events, disables every gesture so the camera moves only
        /// from code, places the markers and starts on the country bounds.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            googleMap.SetMapStyle(MapStyleOptions.LoadRawResourceStyle(Context, Resource.Raw.map_style));
            map = googleMap;

            // A map tap toggles the action list; while zoomed, the list stays visible whatever
            // show_actions holds.
            map.MapClick += (o, e) =>
            {
                show_actions = !show_actions;
                rv_action.Visibility = show_actions || zoomed ? ViewStates.Visible : ViewStates.Gone;
            };
            // Fires after each camera animation. Markers show only in the country view, details
            // show only when zoomed, and the first idle enables the state notifications.
            map.CameraIdle += (sender, e) =>
            {
                Toggle_Markers(!zoomed);
                Toggle_State_Details(zoomed);
                loaded = true;
            };
            map.UiSettings.SetAllGesturesEnabled(false);
            // The marker tag holds the state name, and looking it up in states gives the index
            // used by the prev/next buttons and the details.
            map.MarkerClick += (o, e) =>
            {
                zoomed = true;

                name = e.Marker.Tag.ToString();
                state = states.FindIndex(c => c.Name == name);
                income = states[state].Income;
                infected = (int)(states[state].Infected * 1000000 / states[state].Population);

                Zoom_To_Location(state);
            };
            map.UiSettings.ZoomGesturesEnabled = false;
            Add_Markers();
            Zoom_To_Location(-1);
        }

        /// <summary>
        /// Index -1 frames the whole country with 10 px padding. Any other index frames that
        /// state's bounds in the current country with 5 px padding.
        /// </summary>
        private void Zoom_To_Location(int loc)
        {
            if (loc == -1)
            {
                map.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(Helpers.Data.country_bounds[country_index], 10));
            }
            else
            {
                map.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(Helpers.Data.state_bounds[country_index][loc], 5));
            }
        }

        /// <summary>
        /// Places each marker at the centre of its state's bounds, keeping the marker list in the
        /// same order as states.
        /// </summary>
        private void Add_Markers()
        {
            markers.Clear();

            for (int i = 0; i < states.Count; i++)
            {
                MarkerOptions marker = new MarkerOptions();
                marker.SetPosition(Get_Position(Helpers.Data.state_bounds[country_index][i]));
                marker.SetIcon(BitmapDescriptorFactory.FromResource(Helpers.Data.state_marker[states[i].Stage_Infection + (states[i].Requirements.Count == 0 ? 0 : 8)]));
                marker.Anchor(0.5f, 0.5f);
                Marker m = map.AddMarker(marker);
                m.Tag = states[i].Name;
                markers.Add(m);
            }
        }

        private void Toggle_Markers(bool show)
        {
            foreach (var marker in markers)
            {
                marker.Visible = show;
            }
        }

        /// <summary>
        /// Takes the midpoint of the bounds by averaging the south-west and north-east corners.
        /// </summary>
        private LatLng Get_Position(LatLngBounds bounds)
        {
            return new LatLng((bounds.Southwest.Latitude + bounds.Northeast.Latitude) / 2, (bounds.Southwest.Longitude + bounds.Northeast.Longitude) / 2);
        }

        /// <summary>
        /// Refills the action list and labels for the current mode. The Realm guard avoids reading
        /// state objects after the Realm has closed.
        /// </summary>
        private void Toggle_State_Details(bool show)
        {
            if (!mcallback.Get_Realm().IsClosed)
            {
                actions.Clear();
                actions.AddRange(states[state].Actions);
                if (show)
                {
                    ad_action.NotifyDataSetChanged();
                    reqs.Clear();
                    reqs.AddRange(states[state].Requirements);
                    ad_req.NotifyDataSetChanged();
                    t_infection_stage.Text = Resources.GetStringArray(Resource.Array.state_infection)[states[state].Stage_Infection];
                    // Assumes exactly one action of the state is active; the list then scrolls
                    // smoothly so that action is centred.
                    t_action_stage.Text = actions.First(c => c.Active).Name;

                    ss = new CenterScroller(rv_action.Context)
                    {
                        TargetPosition = states[state].Actions.ToList().FindIndex(c => c.Active)
                    };
                    lm_state.StartSmoothScroll(ss);
                }
                else
                {
                    // The approval mark in the country view comes from the currently selected
                    // state, which is index 0 until another state is picked.
                    int approved = states[state].Actions.ToList().FindIndex(c => c.Approval);
                    int active_sum = 0;
                    for (int i = 0; i < country.States.Count; i++)
                    {
                        // Sums each state's active action index. The integer division below
                        // truncates the average, so three states at indices 1, 2 and 2 give 5 / 3
                        // = 1.
                        active_sum = active_sum + states[i].Actions.ToList().FindIndex(c => c.Active);
                    }
                    actions.Clear();
                    for (int i = 0; i < Helpers.Data.state_action_income.Length; i++)
                    {
                        actions.Add(new Helpers.Game.State_Action
                        {
                            Type = i,
                            Name = Resources.GetStringArray(Resource.Array.state_actions)[i],
                            Active = i == active_sum / country.States.Count,
                            Approval = approved == i
                        });
                    }
                    ad_action.NotifyDataSetChanged();
                }

                t_country.Text = name;
                t_infected.Text = infected.ToString() + "/M";
                t_income.Text = income.ToString() + " M";

                // Labels and visibility are set for both modes; the requirement list, stage labels
                // and navigation buttons appear only when show is true.
                rv_action.Visibility = show_actions || zoomed ? ViewStates.Visible : ViewStates.Gone;
                rv_req.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
                t_infection_stage.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
                t_action_stage.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
                b_zoom_out.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
                b_prev.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
                b_next.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        public void Close_Dialog()
        {
            if (dialogFragment != null)
            {
                dialogFragment.Dismiss();
                dialogFragment = null;
            }
        }

        /// <summary>
        /// Fills the bundle with the change in income, workforce, popularity, resistance and
        /// support that choosing action selected would cause, for one state when zoomed or summed
        /// over all states otherwise.
        /// </summary>
        public void Show_Dialog_Action(int selected)
        {
            Close_Dialog();
            dialogFragment = new DialogFragment_Action();

            Bundle bundle = new Bundle();
            bundle.PutBoolean("Approval", states[state].Actions[selected].Approval);
            bundle.PutInt("Selected", selected);

            if (zoomed)
            {
                int active = states[state].Actions.ToList().FindIndex(c => c.Active);

                bundle.PutString("State", states[state].Name);
                // Income change is scaled by the state's income and rounded to steps of 50. For
                // example, income 1000 with a table difference of 5 gives 1000 * 5 / 5000 = 1,
                // which becomes 50.
                bundle.PutInt("Income", (int)Math.Round(states[state].Income * (Helpers.Data.state_action_income[active] - Helpers.Data.state_action_income[selected]) / 5000d) * 50);
                bundle.PutInt("Workforce", Helpers.Data.state_action_workforce[active] - Helpers.Data.state_action_workforce[selected]);
                // For infection stages up to 6, popularity falls by the distance between the stage
                // and the chosen index; for example, stage 2 with choice 5 gives -3. Higher stages
                // give 3 minus the choice, so stage 7 with choice 1 gives 2.
                bundle.PutInt("Popularity", states[state].Stage_Infection <= 6 ? -Math.Abs(states[state].Stage_Infection - selected) : 3 - selected);
                bundle.PutInt("Resistance", Helpers.Data.state_action_resistance[selected] - Helpers.Data.state_action_resistance[active]);
                // Support falls by how far the chosen index lies from the state's approved action.
                bundle.PutInt("Support", -Math.Abs(states[state].Actions.ToList().FindIndex(c => c.Approval) - selected));
                bundle.PutInt("Active", active);
            }
            else
            {
                int active_sum = 0, inc = 0, wf = 0, pop = 0, res = 0, sup = 0;
                // The country-wide figures add each state's own delta, measured from that state's
                // active action.
                for (int i = 0; i < states.Count; i++)
                {
                    int index = states[i].Actions.ToList().FindIndex(c => c.Active);
                    inc = inc + (int)Math.Round(states[i].Income * (Helpers.Data.state_action_income[index] - Helpers.Data.state_action_income[selected]) / 5000d) * 50;
                    wf = wf + (Helpers.Data.state_action_workforce[index] - Helpers.Data.state_action_workforce[selected]);
                    pop = pop + (states[i].Stage_Infection <= 6 ? -Math.Abs(states[i].Stage_Infection - selected) : 3 - selected);
                    res = res + (Helpers.Data.state_action_resistance[selected] - Helpers.Data.state_action_resistance[index]);
                    sup = sup - Math.Abs(states[i].Actions.ToList().FindIndex(c => c.Approval) - selected);
                    active_sum = active_sum + index;
                }
                bundle.PutInt("Income", inc);
                bundle.PutInt("Workforce", wf);
                bundle.PutInt("Popularity", pop);
                bundle.PutInt("Resistance", res);
                bundle.PutInt("Support", sup);
                bundle.PutString("State", country.Name);
                // The active index sent to the dialog is the rounded average, so indices 1, 2 and
                // 2 give 5 / 3 ≈ 1.67, which becomes 2.
                bundle.PutInt("Active", (int)Math.Round((double)active_sum / states.Count));
            }
            dialogFragment.Arguments = bundle;

            // The listener is tied to the view lifecycle, so results that arrive after the view is
            // gone are not delivered. The dialog cannot be cancelled and has to close through its
            // own controls.
            ParentFragmentManager.SetFragmentResultListener(ACTION, ViewLifecycleOwner, new Frag_Listener(this));
            var t = ParentFragmentManager.BeginTransaction();
            dialogFragment.Cancelable = false;
            dialogFragment.Show(t, ACTION);
        }

        /// <summary>
        /// Derives from Fragment so it is a Java-backed object that can be registered as the
        /// fragment result listener; it writes the dialog outcome into the game state through its
        /// owner.
        /// </summary>
        private class Frag_Listener : Fragment, IFragmentResultListener
        {
            private Fragment_State owner;

            public Frag_Listener(Fragment_State owner)
            {
                this.owner = owner;
            }

            public void OnFragmentResult(string requestKey, Bundle result)
            {
                if (owner != null)
                {
                    switch (requestKey)
                    {
                        case ACTION:
                            // All changes happen in one Realm write, which also triggers the state
                            // notification that refreshes the markers and lists.
                            owner.mcallback.Get_Realm().Write(() =>
                            {
                                // When the result would drop workforce or popularity below 1, the
                                // action is not applied, and the matching message is stored in
                                // Parameter.Update.
                                if (owner.country.WorkForce + result.GetInt("Workforce") < 1)
                                {
                                    owner.mcallback.Get_Realm().All<Helpers.Game.Parameter>().FirstOrDefault().Update = owner.Resources.GetString(Resource.String.check_justice_work);
                                }
                                else if (owner.country.Popularity + result.GetInt("Popularity") < 1)
                                {
                                    owner.mcallback.Get_Realm().All<Helpers.Game.Parameter>().FirstOrDefault().Update = owner.Resources.GetString(Resource.String.check_justice_pop);
                                }
                                else
                                {
                                    // When zoomed, only the selected state's active action changes
                                    // and it receives the full income change.
                                    if (owner.zoomed)
                                    {
                                        for (int i = 0; i < Helpers.Data.state_action_income.Length; i++)
                                        {
                                            owner.country.States[owner.state].Actions[i].Active = i == result.GetInt("Index");
                                        }
                                        owner.country.States[owner.state].Income = owner.country.States[owner.state].Income + result.GetInt("Income");
                                    }
                                    else
                                    {
                                        // In the country view, every state switches to the chosen
                                        // action and gets a share of the income change in
                                        // proportion to its income, rounded to steps of 50. For
                                        // example, -300 with a state income of 400 out of 1200
                                        // gives -300 * 400 / 60000 = -2, which becomes -100.
                                        double total = owner.country.States.Sum(x => x.Income);
                                        foreach (var c in owner.country.States)
                                        {
                                            for (int i = 0; i < Helpers.Data.state_action_income.Length; i++)
                                            {
                                                c.Actions[i].Active = i == result.GetInt("Index");
                                            }
                                            c.Income = c.Income + (int)Math.Round(result.GetInt("Income") * c.Income / (total * 50d)) * 50;
                                        }
                                    }
                                    // Country income and workforce take the full deltas, and
                                    // popularity is capped at 99.
                                    owner.country.Income = owner.country.Income + result.GetInt("Income");
                                    owner.country.Popularity = owner.country.Popularity + result.GetInt("Popularity");
                                    if (owner.country.Popularity > 99)
                                    {
                                        owner.country.Popularity = 99;
                                    }
                                    owner.country.WorkForce = owner.country.WorkForce + result.GetInt("Workforce");
                                    // Every ministry's support shifts by the same amount.
                                    foreach (var c in owner.mcallback.Get_Realm().All<Helpers.Game.Ministry>())
                                    {
                                        c.Support = c.Support + result.GetInt("Support");
                                    }

                                    // The first factor is treated as resistance, clamped to 0..99,
                                    // and Maxed is set once it reaches 99.
                                    owner.factors[0].Value = owner.factors[0].Value + result.GetInt("Resistance");
                                    if (owner.factors[0].Value >= 99)
                                    {
                                        owner.factors[0].Value = 99;
                                        owner.factors[0].Maxed = true;
                                    }
                                    else if (owner.factors[0].Value < 0)
                                    {
                                        owner.factors[0].Value = 0;
                                    }

                                    // Resistance lowers the hidden transmission rate by a
                                    // pandemic-specific multiplier per 1000. When the rate stays
                                    // above 0, the factor's transmission total and the per-person
                                    // rate are updated; when it falls below 0, it is set to 0.
                                    owner.pandemic.Hidden_Transmission_Rate = owner.pandemic.Hidden_Transmission_Rate - Helpers.Data.factor_multiplier[owner.parameters.Selection_Pandemic][0][1] * result.GetInt("Resistance") / 1000d;
                                    if (owner.pandemic.Hidden_Transmission_Rate < 0d)
                                    {
                                        owner.pandemic.Hidden_Transmission_Rate = 0d;
                                    }
                                    else
                                    {
                                        owner.factors[0].Transmission = owner.factors[0].Transmission + Helpers.Data.factor_multiplier[owner.parameters.Selection_Pandemic][0][1] * result.GetInt("Resistance") / 1000d;
                                        owner.pandemic.Transmission_Rate = owner.pandemic.Hidden_Transmission_Rate / owner.country.Population;
                                    }

                                    // Mortality follows the same multiplier scheme, using the
                                    // pandemic's second multiplier entry for mortality.
                                    owner.factors[0].Mortality = owner.factors[0].Mortality + Helpers.Data.factor_multiplier[owner.parameters.Selection_Pandemic][0][2] * result.GetInt("Resistance") / 1000d;
                                    // The mortality rate is clamped at 0 after it is reduced.
                                    owner.pandemic.Mortality_Rate = owner.pandemic.Mortality_Rate - Helpers.Data.factor_multiplier[owner.parameters.Selection_Pandemic][0][2] * result.GetInt("Resistance") / 1000d;
                                    if (owner.pandemic.Mortality_Rate < 0d)
                                    {
                                        owner.pandemic.Mortality_Rate = 0d;
                                    }
                                }
                            });
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Contract the host activity must satisfy: it gives access to the shared Realm, plays
        /// sounds by index and opens a decision screen for a decision and ministry pair.
        /// </summary>
        public interface ICommunicator
        {
            Realm Get_Realm();
            void Click(int sound);
            void Show_Decision(int decision_index, int frag_index);
        }
    }
}
