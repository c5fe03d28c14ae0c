/*
 * Shows one ministry's screen: its name, detail text, support, the country's workforce, an
 * activity badge, trade and assist alerts, and two decision lists, one for pending decisions and
 * one for status. The host activity implements ICommunicator and supplies the Realm databases,
 * sounds, ads, tutorial toggling and decision display, while the "Index" argument sets frag_index,
 * the ministry shown. OnCreateView copies the Realm collections into lists, wires the buttons and
 * calls Load to fill the views and lists. It then subscribes to Realm change notifications, which
 * patch the views and adapters once isLoaded is true. The first Tutorial not yet shown gates
 * several clicks and drives Tutorial_Toggle, which moves an animated arrow. A meeting dialog
 * reports back through a fragment result that closes the ministry's meeting.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Android.Graphics.Drawables;

using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;

using Realms;

using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;

using static Android.Transitions.TransitionManager;

namespace Pandemic_Leader.Fragments;

public class Fragment_Ministry : AndroidX.Fragment.App.Fragment
{
    /// <summary>
    /// Receives the meeting dialog's result. Show_Dialog_Meeting registers it under REQUEST_CODE,
    /// tied to this fragment's view lifecycle, and it works on the owner's current frag_index.
    /// </summary>
    private class Frag_Listener : Fragment, IFragmentResultListener
    {
        private readonly Fragment_Ministry owner;

        public Frag_Listener(Fragment_Ministry owner) { this.owner = owner; }

        public void OnFragmentResult(string requestKey, Bundle result) {
            switch (requestKey) {
                case REQUEST_CODE:
                    // The write runs inside a Realm transaction and marks the shown ministry's
                    // meeting Closed. The ministry listener then sees the change and hides
                    // i_indicator once all tutorials are shown.
                    owner.mcallback.Get_Realm().Write(() => { owner.ministries[owner.frag_index].Meeting = (int)MinistryMeetingAvailability.Closed; });
                    owner.mcallback.Show_Interstitial_Ad(owner.frag_index); break;
            }
        }
    }

    #region Variables
    ImageButton b_meeting, b_status, b_decision, b_cancel, b_prev, b_next;
    TextView t_ministry_name, t_ministry_detail, t_support, t_workforce, t_activity;
    RecyclerView rv_status, rv_decision;
    ImageView i_ministry_image, i_indicator, i_activity, i_support, i_workforce, i_assist_alert, i_trade_alert;
    View v_support, v_workforce, v_arrow;
    ConstraintLayout c_layout;
    DialogFragment dialogFragment;

    Helpers.Adapter_Decision adapter_decision, adapter_status;

    List<Ministry> ministries;
    List<Decision> decisions;
    List<Decision> decisions_pending = new List<Decision>();
    List<Decision> decisions_status = new List<Decision>();
    Stage stage;
    Country country;

    /// <summary>
    /// Serves as both the fragment-result key and the dialog's tag, so the listener's switch
    /// matches only results sent under this key.
    /// </summary>
    const string REQUEST_CODE = "Meeting";
    /// <summary>
    /// frag_index is the ministry on screen and stays within 0 to 8 because of the prev and next
    /// handlers. row is scratch space that the decision listener reuses for list positions.
    /// </summary>
    int frag_index, row;
    /// <summary>
    /// isLoaded stays false during the first Load and is set at the end of OnCreateView. Until then
    /// the notification handlers do nothing, and Load neither clears the lists nor notifies
    /// adapters that do not exist yet.
    /// </summary>
    bool isLoaded, status_shown, showing_detail;

    /// <summary>
    /// One ConstraintSet serves every tutorial step. Each step re-clones the live layout before
    /// changing it, so anchors set by earlier steps carry over unless they are overwritten.
    /// </summary>
    ConstraintSet set = new ConstraintSet();

    IDisposable token_ministry, token_decision, token_country;

    List<Tutorial> tutorials;
    /// <summary>
    /// Public flag read by the decision listener. A value of 1 makes the next notification move
    /// modified pending decisions into the status list, after which the listener resets it to 0.
    /// </summary>
    public int change_state;
    #endregion

    public interface ICommunicator
    {
        Realm Get_Realm();
        Realm Get_Base_Realm();

        void Show_Interstitial_Ad(int index);
        void Click(int sound);
        void Toggle_Tutorial();
        void Show_Decision(int decision_index, int frag_index);
    }
    ICommunicator mcallback;
    /// <summary>
    /// The host context must implement ICommunicator. Any failed cast is replaced by an exception
    /// that names the context.
    /// </summary>
    public override void OnAttach(Android.Content.Context context) {
        base.OnAttach(context);
        try { mcallback = (ICommunicator)context; }
        catch (Exception) { throw new Exception(context + "must implement ICommunication"); }
    }

    public override void OnCreate(Bundle savedInstanceState) {
        // Arguments must be set before the fragment is created, or reading "Index" throws. A
        // missing key falls back to ministry 0.
        frag_index = Arguments.GetInt("Index", 0);
        base.OnCreate(savedInstanceState);
    }

    /// <summary>
    /// Dismisses any open meeting dialog and disposes the three Realm subscriptions made in
    /// OnCreateView, so their handlers stop touching this fragment's views.
    /// </summary>
    public override void OnDestroy() {
        Close_Dialog();

        token_country.Dispose();
        token_ministry.Dispose();
        token_decision.Dispose();

        base.OnDestroy();
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
        View view = inflater.Inflate(Resource.Layout.fragment_ministry, container, false);

        // These lists are snapshots taken in query order. The notification handlers index them
        // with the live collections' ModifiedIndices and rely on the two orders matching.
        decisions = mcallback.Get_Realm().All<Decision>().ToList();
        ministries = mcallback.Get_Realm().All<Ministry>().ToList();
        // Both queries take the first object and throw if the Realm holds no Stage or no Country.
        stage = mcallback.Get_Realm().All<Stage>().First();
        country = mcallback.Get_Realm().All<Country>().First();
        tutorials = mcallback.Get_Base_Realm().All<Tutorial>().ToList();

        c_layout = view.FindViewById<ConstraintLayout>(Resource.Id.c_layout);

        b_meeting = view.FindViewById<ImageButton>(Resource.Id.b_meeting);
        b_status = view.FindViewById<ImageButton>(Resource.Id.b_status);
        b_decision = view.FindViewById<ImageButton>(Resource.Id.b_decision);
        b_cancel = view.FindViewById<ImageButton>(Resource.Id.ministry_cancel);
        b_prev = view.FindViewById<ImageButton>(Resource.Id.b_previous);
        b_next = view.FindViewById<ImageButton>(Resource.Id.b_next);
        v_support = view.FindViewById<View>(Resource.Id.v_support);
        v_workforce = view.FindViewById<View>(Resource.Id.v_workforce);
        v_arrow = view.FindViewById<View>(Resource.Id.v_arrow);

        b_cancel.Click += delegate {
            // FindIndex returns the first unshown tutorial, or -1 when all are shown. Closing the
            // screen at step 16 advances the tutorial before the fragment removes itself.
            if (tutorials.FindIndex(c => !c.Shown) == 16) { mcallback.Toggle_Tutorial(); }

            mcallback.Click((int)Constants.Sound.Click_Normal);
            Activity.SupportFragmentManager.BeginTransaction().Remove(this).Commit();
        };

        b_meeting.Click += delegate {
            mcallback.Click((int)Constants.Sound.Click_Normal);
            Show_Dialog_Meeting();
        };

        b_status.Click += delegate {
            mcallback.Click((int)Constants.Sound.Click_Normal);
            status_shown = true;
            SwitchView();

            if (tutorials.FindIndex(c => !c.Shown) == 13) { mcallback.Toggle_Tutorial(); }
        };

        b_decision.Click += delegate {
            mcallback.Click((int)Constants.Sound.Click_Normal);
            status_shown = false;
            SwitchView();
        };

        b_prev.Click += delegate {
            mcallback.Click((int)Constants.Sound.Click_Normal);
            // frag_index stays at 0 or above. Load redraws every view and rebuilds both lists for
            // the new ministry.
            if (frag_index != 0) { frag_index--; Load(); }
        };

        b_next.Click += delegate {
            mcallback.Click((int)Constants.Sound.Click_Normal);
            // Stops at 8, the highest ministry index used here. For example, pressing next on
            // ministry 8 only plays the click.
            if (frag_index != 8) { frag_index++; Load(); }
        };

        i_indicator = view.FindViewById<ImageView>(Resource.Id.i_indicator);
        i_ministry_image = view.FindViewById<ImageView>(Resource.Id.i_ministry_image);
        i_activity = view.FindViewById<ImageView>(Resource.Id.i_activity);
        i_assist_alert = view.FindViewById<ImageView>(Resource.Id.im_alert_assist);
        i_trade_alert = view.FindViewById<ImageView>(Resource.Id.im_alert_trade);
        i_support = view.FindViewById<ImageView>(Resource.Id.i_support);
        i_workforce = view.FindViewById<ImageView>(Resource.Id.i_workforce);

        t_support = view.FindViewById<TextView>(Resource.Id.t_support);
        t_workforce = view.FindViewById<TextView>(Resource.Id.t_workforce);
        t_ministry_name = view.FindViewById<TextView>(Resource.Id.t_ministry_name);
        t_ministry_detail = view.FindViewById<TextView>(Resource.Id.t_ministry_detail);
        t_activity = view.FindViewById<TextView>(Resource.Id.t_activity);

        rv_status = view.FindViewById<RecyclerView>(Resource.Id.rv_status);
        rv_status.SetLayoutManager(new LinearLayoutManager(Context));

        rv_decision = view.FindViewById<RecyclerView>(Resource.Id.rv_decision);
        rv_decision.SetLayoutManager(new LinearLayoutManager(Context));

        i_ministry_image.Click += delegate {
            mcallback.Click((int)Constants.Sound.Click_Normal);
            // The detail text is forced visible while the first unshown tutorial is between 0 and
            // 16. After that each tap toggles it, and reaching step 7 with a tap also advances the
            // tutorial.
            showing_detail = (tutorials.FindIndex(c => !c.Shown) is >= 0 and < 17 || !showing_detail);
            t_ministry_detail.Visibility = showing_detail ? ViewStates.Visible : ViewStates.Gone;
            if (tutorials.FindIndex(c => !c.Shown) == 7) { mcallback.Toggle_Tutorial(); }
        };

        // Load runs before the adapters exist. Its isLoaded checks skip the Clear and Notify calls
        // here, so the first fill goes straight into decisions_pending and decisions_status, and
        // the adapters are then built over those same lists.
        Load();

        adapter_decision = new Helpers.Adapter_Decision(decisions_pending);
        adapter_status = new Helpers.Adapter_Decision(decisions_status);

        rv_status.SetAdapter(adapter_status);
        rv_decision.SetAdapter(adapter_decision);

        // Only the pending list takes clicks. Status rows do not open decisions.
        adapter_decision.ItemClick += Adapter_Decision_ItemClick;

        // Decision changes are applied to the two lists row by row instead of through a full
        // reload. The handler does nothing once the Realm is closed, before loading finishes, or
        // on the first call, whose changes argument is null.
        token_decision = mcallback.Get_Realm().All<Decision>().SubscribeForNotifications((sender, changes, error) => {
            if(!mcallback.Get_Realm().IsClosed) {

                if (isLoaded && changes != null) {
                    switch(change_state) {
                        case 1: {
                            // Case 1 runs after something sets change_state to 1. Each modified
                            // decision still in the pending list leaves it, and unless it is now
                            // Locked it goes to the top of the status list. For example, a
                            // decision at pending row 2 that turns InProgress is removed from row
                            // 2 and inserted at status row 0.
                            foreach (int i in changes.ModifiedIndices)
                            {
                                row = decisions_pending.IndexOf(decisions[i]);

                                if (row != -1)
                                {
                                    decisions_pending.RemoveAt(row);
                                    adapter_decision.NotifyItemRemoved(row);

                                    if (decisions[i].State != (int)Decision_State.Locked)
                                    {
                                        decisions_status.Insert(0, decisions[i]);
                                        adapter_status.NotifyItemInserted(0);
                                    }
                                }
                            }

                            change_state = 0;
                        } break;

                        default: {
                            // The default case only refreshes rows. A status row whose decision
                            // became Locked is removed, any other status row is redrawn, and a
                            // pending row is redrawn only while its decision is still Pending.
                            foreach (int i in changes.ModifiedIndices) {
                                row = decisions_status.IndexOf(decisions[i]);

                                if (row != -1) {
                                    if (decisions[i].State == (int)Decision_State.Locked) {
                                        decisions_status.RemoveAt(row);
                                        adapter_status.NotifyItemRemoved(row);
                                    } else { adapter_status.NotifyItemChanged(row); }
                                }

                                row = decisions_pending.IndexOf(decisions[i]);

                                if (row != -1) {
                                    if (decisions[i].State == (int)Decision_State.Pending) {
                                        adapter_decision.NotifyItemChanged(row);
                                    }
                                }
                            }
                        } break;
                    }
                }
            }
        });

        // Watches ministries by position, so a modified index is compared with frag_index to
        // update support and the meeting indicator only for the ministry on screen.
        token_ministry = mcallback.Get_Realm().All<Ministry>().SubscribeForNotifications((sender, changes, error) => {
            if (!mcallback.Get_Realm().IsClosed) {

                if (isLoaded && changes != null) {
                    foreach (int i in changes.ModifiedIndices) {
                        if (i == frag_index) {
                            if (tutorials.All(c => c.Shown)) {
                                i_indicator.Visibility = (ministries[i].Meeting > (int)MinistryMeetingAvailability.Closed) ? ViewStates.Visible : ViewStates.Gone;
                            }
                            // D2 pads to at least two digits, so a support of 5 shows as "05 %"
                            // and 100 shows as "100 %".
                            t_support.Text = ministries[i].Support.ToString("D2") + " %";
                        }
                    }

                    // As in Load, a pending trade or assist decision keeps its alert on.
                    i_assist_alert.Visibility = ministries[frag_index].Assist || decisions_pending.Any(d => d.Type == (int)Decision_Type.Assist) ? ViewStates.Visible : ViewStates.Gone;
                    i_trade_alert.Visibility = ministries[frag_index].Trade || decisions_pending.Any(d => d.Type == (int)Decision_Type.Trade) ? ViewStates.Visible : ViewStates.Gone;
                }
            }
        });

        // The country is a single object held in the field, so any change re-reads its workforce.
        // D3 pads 42 to "042".
        token_country = mcallback.Get_Realm().All<Country>().SubscribeForNotifications((sender, changes, error) => {
            if (isLoaded && changes != null) {
                t_workforce.Text = country.WorkForce.ToString("D3");
            }
        });

        // The arrow's background must be an AnimationDrawable, or this cast throws. Starting it
        // keeps the arrow animating whenever a tutorial step makes it visible.
        AnimationDrawable frameAnimation = (AnimationDrawable)v_arrow.Background;
        frameAnimation.Start();

        // The two checks together mean the first unshown tutorial is between 0 and 16, so the
        // screen opens already laid out for that tutorial step.
        if (tutorials.FindIndex(c => !c.Shown) < 17 && !tutorials.All(c => c.Shown)) { Tutorial_Toggle(); }
        isLoaded = true;

        return view;
    }

    void Adapter_Decision_ItemClick(object sender, Helpers.Adapter_DecisionClickEventArgs e) {
        try {
            // The index is lowered by one, so all-shown (-1) becomes -2 and step 12 becomes 11.
            int index = tutorials.FindIndex(c => !c.Shown);
            index--;

            // A row opens only when the first unshown tutorial is step 12 and row 0 is tapped, or
            // when it is step 17 or later, or all are shown, and the position is not -1. For
            // example, at step 12 tapping row 3 does nothing.
            if ((index == 11 && e.Position == 0) || ((index > 15 || index == -2) && e.Position != -1)) {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // Passes the decision's own Index together with the ministry so the host can find
                // it. Any exception in this handler, such as a position outside decisions_pending,
                // is caught and ignored.
                mcallback.Show_Decision(decisions_pending[e.Position].Index, frag_index);
            }
        }
        catch (Exception) { }
    }

    void Load() {
        // At either end the button becomes invisible and disabled. Invisible, unlike Gone, keeps
        // its layout space, which tutorial steps use as an anchor for the arrow.
        b_prev.Visibility = (frag_index == 0) ? ViewStates.Invisible : ViewStates.Visible;
        b_next.Visibility = (frag_index == 8) ? ViewStates.Invisible : ViewStates.Visible;
        b_prev.Enabled = (frag_index != 0);
        b_next.Enabled = (frag_index != 8);

        // The meeting indicator is only managed here after every tutorial is shown. Before that
        // the tutorial layout decides what is visible.
        if (tutorials.All(c => c.Shown)) { i_indicator.Visibility = (ministries[frag_index].Meeting > (int)MinistryMeetingAvailability.Closed) ? ViewStates.Visible : ViewStates.Gone; }
        // The activity badge shows only when the ministry has activity and the decision list is
        // showing. With the status list open, the next statement resets the count to 0 in Realm,
        // as SwitchView does.
        i_activity.Visibility = (ministries[frag_index].Activity > 0 && !status_shown) ? ViewStates.Visible : ViewStates.Gone;
        t_activity.Visibility = (ministries[frag_index].Activity > 0 && !status_shown) ? ViewStates.Visible : ViewStates.Gone;

        if (status_shown) {
            mcallback.Get_Realm().Write(() => { ministries[frag_index].Activity = 0; });
        }

        t_activity.Text = ministries[frag_index].Activity.ToString();

        t_ministry_name.Text = ministries[frag_index].Full_Name;
        t_ministry_detail.Text = ministries[frag_index].Detail;

        t_support.Text = ministries[frag_index].Support.ToString("D2") + " %";
        t_workforce.Text = country.WorkForce.ToString("D3");

        i_ministry_image.SetImageResource(ministries[frag_index].Image);

        // Lists are cleared only on reloads, because Set_Adapters appends and would otherwise
        // duplicate rows from the previous ministry.
        if (isLoaded) {
            decisions_pending.Clear();
            decisions_status.Clear();
        }

        // The alerts start from the ministry's own flags. Set_Adapters then turns them on for any
        // pending trade or assist decision, so they can be switched on but never off there.
        i_assist_alert.Visibility = ministries[frag_index].Assist ? ViewStates.Visible : ViewStates.Gone;
        i_trade_alert.Visibility = ministries[frag_index].Trade ? ViewStates.Visible : ViewStates.Gone;

        Set_Adapters();

        if (isLoaded) {
            adapter_decision.NotifyDataSetChanged();
            adapter_status.NotifyDataSetChanged();
        }
        
        rv_decision.SmoothScrollToPosition(0);
        rv_status.SmoothScrollToPosition(0);
    }

    /// <summary>
    /// Joins the numbers with a space after each one, so {1, 2} gives "1 2 " and an empty array
    /// gives an empty string.
    /// </summary>
    string ToString(int[] array) {
        string s = string.Empty;

        foreach (int i in array) {
            s += i.ToString() + " ";
        }

        return s;
    }

    void Set_Adapters() {
        // A pending decision is listed only if it belongs to this ministry and every stage
        // requirement is at or below the current stage. For example, a decision with
        // Stage_Infection 2 stays hidden while stage.Infection is 1. Rows are sorted by Criteria,
        // lowest first.
        IEnumerable<Decision> pending_query = decisions.Where(c => c.Ministry == frag_index)
            .Where(c => c.State == (int)Decision_State.Pending)
            .Where(c => c.Stage_Infection <= stage.Infection)
            .Where(c => c.Stage_Action <= stage.Action)
            .Where(c => c.Stage_Cure <= stage.Cure)
            .OrderBy(c => c.Criteria);

        foreach (Decision d in pending_query) {
            if (d.Type == (int)Decision_Type.Trade) { i_trade_alert.Visibility = ViewStates.Visible; }

            if (d.Type == (int)Decision_Type.Assist) { i_assist_alert.Visibility = ViewStates.Visible; }

            decisions_pending.Add(d);
        }

        // Enumerable.OrderByDescending is stable, so the second sort orders the rows by State,
        // highest first. Equal states keep the earlier Progress order, highest first.
        IEnumerable<Decision> status_query = decisions.Where(c => c.Ministry == frag_index)
            .Where(c => c.State == (int)Decision_State.InProgress || c.State == (int)Decision_State.Completed || c.State == (int)Decision_State.Running || c.State == (int)Decision_State.Researching)
            .OrderByDescending(c => c.Progress).OrderByDescending(c => c.State);

        foreach (Decision d in status_query) {
            decisions_status.Add(d);
        }
    }

    /// <summary>
    /// Toggles which list is visible and which tab button gets the ripple background. Opening
    /// status counts as viewing the activity, so the count is written back as 0 and the badge is
    /// hidden.
    /// </summary>
    void SwitchView() {
        if (status_shown) {
            rv_status.Visibility = ViewStates.Visible;
            rv_decision.Visibility = ViewStates.Gone;

            b_status.SetBackgroundResource(Resource.Drawable.ripple_background);
            b_decision.SetBackgroundResource(Resource.Drawable.ripple_transparent);

            mcallback.Get_Realm().Write(() => { ministries[frag_index].Activity = 0; });

            i_activity.Visibility = ViewStates.Gone;
            t_activity.Visibility = ViewStates.Gone;
        } else {
            rv_status.Visibility = ViewStates.Gone;
            rv_decision.Visibility = ViewStates.Visible;

            b_status.SetBackgroundResource(Resource.Drawable.ripple_transparent);
            b_decision.SetBackgroundResource(Resource.Drawable.ripple_background);
        }
    }

    /// <summary>
    /// Dismisses the tracked dialog and clears the field, so calling this again, or from OnDestroy,
    /// is harmless.
    /// </summary>
    public void Close_Dialog() {
        if (dialogFragment != null) {
            dialogFragment.Dismiss();
            dialogFragment = null;
        }
    }

    /// <summary>
    /// Closes any earlier dialog first so only one is tracked. The dialog gets "Status" set to true
    /// when the meeting is open, meaning its value is above Closed.
    /// </summary>
    public void Show_Dialog_Meeting() {
        Close_Dialog();

        dialogFragment = new DialogFragment_Meeting();
        Bundle bundle = new Bundle();
        bundle.PutBoolean("Status", ministries[frag_index].Meeting > (int)MinistryMeetingAvailability.Closed);
        dialogFragment.Arguments = bundle;
        // The listener is registered on the parent manager under the same key that tags the
        // dialog, and is bound to the view's lifecycle, so results arriving after the view is gone
        // are not delivered.
        ParentFragmentManager.SetFragmentResultListener(REQUEST_CODE, ViewLifecycleOwner, new Frag_Listener(this));

        AndroidX.Fragment.App.FragmentTransaction fragmentTransaction = ParentFragmentManager.BeginTransaction();
        dialogFragment.Show(fragmentTransaction, REQUEST_CODE);
    }

    /// <summary>
    /// Lays out the screen for the first unshown tutorial step. Steps 6 to 15 hide navigation
    /// controls, show the parts being explained and point v_arrow at them, and any other index
    /// changes nothing.
    /// </summary>
    public void Tutorial_Toggle() {
        int index = tutorials.FindIndex(c => !c.Shown);
        if (index != -1) {
            switch (index) {
                // Step 6 hides nearly everything and shows the arrow at its current anchor.
                case 6: {
                        b_cancel.Visibility = ViewStates.Invisible;
                        b_status.Visibility = ViewStates.Invisible;
                        b_next.Visibility = ViewStates.Invisible;
                        b_prev.Visibility = ViewStates.Invisible;
                        b_meeting.Visibility = ViewStates.Invisible;

                        v_support.Visibility = ViewStates.Invisible;
                        v_workforce.Visibility = ViewStates.Invisible;
                        i_support.Visibility = ViewStates.Invisible;
                        i_workforce.Visibility = ViewStates.Invisible;
                        t_support.Visibility = ViewStates.Invisible;
                        t_workforce.Visibility = ViewStates.Invisible;
                        rv_decision.Visibility = ViewStates.Gone;

                        v_arrow.Visibility = ViewStates.Visible;
                    } break;

                // Step 7 reveals only the support block. The arrow is anchored to the detail text
                // vertically and to v_support horizontally, with 25 margins on both sides.
                case 7: {
                        b_cancel.Visibility = ViewStates.Invisible;
                        b_status.Visibility = ViewStates.Invisible;
                        b_next.Visibility = ViewStates.Invisible;
                        b_prev.Visibility = ViewStates.Invisible;
                        b_meeting.Visibility = ViewStates.Invisible;

                        v_workforce.Visibility = ViewStates.Invisible;
                        i_workforce.Visibility = ViewStates.Invisible;
                        t_workforce.Visibility = ViewStates.Invisible;
                        rv_decision.Visibility = ViewStates.Gone;

                        v_support.Visibility = ViewStates.Visible;
                        i_support.Visibility = ViewStates.Visible;
                        t_support.Visibility = ViewStates.Visible;
                        v_arrow.Visibility = ViewStates.Visible;

                        // Cloning takes the live constraints, the edited copy is applied, and
                        // BeginDelayedTransition animates the arrow's move instead of letting it
                        // jump.
                        set.Clone(c_layout);

                        set.Connect(v_arrow.Id, ConstraintSet.Top, t_ministry_detail.Id, ConstraintSet.Top, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Bottom, t_ministry_detail.Id, ConstraintSet.Bottom, 0);

                        set.Connect(v_arrow.Id, ConstraintSet.Left, v_support.Id, ConstraintSet.Left, 25);
                        set.Connect(v_arrow.Id, ConstraintSet.Right, v_support.Id, ConstraintSet.Right, 25);

                        // A 1:1 ratio keeps the arrow square whatever size its anchors give it.
                        set.SetDimensionRatio(v_arrow.Id, "1:1");

                        BeginDelayedTransition(c_layout);
                        set.ApplyTo(c_layout);
                    } break;

                // Step 8 adds the workforce block and moves the arrow onto it. Rotation is not set
                // here, so the arrow keeps whatever rotation it already has.
                case 8: {
                        b_cancel.Visibility = ViewStates.Invisible;
                        b_status.Visibility = ViewStates.Invisible;
                        b_next.Visibility = ViewStates.Invisible;
                        b_prev.Visibility = ViewStates.Invisible;
                        b_meeting.Visibility = ViewStates.Invisible;

                        rv_decision.Visibility = ViewStates.Gone;

                        v_arrow.Visibility = ViewStates.Visible;

                        v_workforce.Visibility = ViewStates.Visible;
                        i_workforce.Visibility = ViewStates.Visible;
                        t_workforce.Visibility = ViewStates.Visible;

                        set.Clone(c_layout);

                        set.Connect(v_arrow.Id, ConstraintSet.Top, t_ministry_detail.Id, ConstraintSet.Top, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Bottom, t_ministry_detail.Id, ConstraintSet.Bottom, 0);

                        set.Connect(v_arrow.Id, ConstraintSet.Left, v_workforce.Id, ConstraintSet.Left, 25);
                        set.Connect(v_arrow.Id, ConstraintSet.Right, v_workforce.Id, ConstraintSet.Right, 25);

                        set.SetDimensionRatio(v_arrow.Id, "1:1");

                        BeginDelayedTransition(c_layout);
                        set.ApplyTo(c_layout);
                    } break;

                // Step 9 shows the decision list and flips the arrow by 180 degrees, centred on
                // the decision tab button.
                case 9: {
                        b_cancel.Visibility = ViewStates.Invisible;
                        b_status.Visibility = ViewStates.Invisible;
                        b_next.Visibility = ViewStates.Invisible;
                        b_prev.Visibility = ViewStates.Invisible;
                        b_meeting.Visibility = ViewStates.Invisible;

                        rv_decision.Visibility = ViewStates.Visible;

                        v_arrow.Visibility = ViewStates.Visible;
                        v_arrow.Rotation = 180;

                        set.Clone(c_layout);

                        set.Connect(v_arrow.Id, ConstraintSet.Top, t_ministry_detail.Id, ConstraintSet.Top, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Bottom, t_ministry_detail.Id, ConstraintSet.Bottom, 0);

                        set.Connect(v_arrow.Id, ConstraintSet.Left, b_decision.Id, ConstraintSet.Left, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Right, b_decision.Id, ConstraintSet.Right, 0);

                        set.SetDimensionRatio(v_arrow.Id, "1:1");

                        BeginDelayedTransition(c_layout);
                        set.ApplyTo(c_layout);
                    } break;

                // Step 10 moves the arrow onto the support text, with a 10 top margin against the
                // detail text.
                case 10: {
                        b_cancel.Visibility = ViewStates.Invisible;
                        b_status.Visibility = ViewStates.Invisible;
                        b_next.Visibility = ViewStates.Invisible;
                        b_prev.Visibility = ViewStates.Invisible;
                        b_meeting.Visibility = ViewStates.Invisible;

                        v_arrow.Visibility = ViewStates.Visible;
                        v_arrow.Rotation = 180;

                        set.Clone(c_layout);

                        set.Connect(v_arrow.Id, ConstraintSet.Top, t_ministry_detail.Id, ConstraintSet.Top, 10);
                        set.Connect(v_arrow.Id, ConstraintSet.Bottom, t_ministry_detail.Id, ConstraintSet.Bottom, 0);

                        set.Connect(v_arrow.Id, ConstraintSet.Left, t_support.Id, ConstraintSet.Left, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Right, t_support.Id, ConstraintSet.Right, 0);

                        set.SetDimensionRatio(v_arrow.Id, "1:1");

                        BeginDelayedTransition(c_layout);
                        set.ApplyTo(c_layout);
                    } break;

                // Step 11 hides the arrow, while still applying the same anchors as step 10.
                case 11: {
                        b_cancel.Visibility = ViewStates.Invisible;
                        b_status.Visibility = ViewStates.Invisible;
                        b_next.Visibility = ViewStates.Invisible;
                        b_prev.Visibility = ViewStates.Invisible;
                        b_meeting.Visibility = ViewStates.Invisible;

                        v_arrow.Visibility = ViewStates.Gone;

                        set.Clone(c_layout);

                        set.Connect(v_arrow.Id, ConstraintSet.Top, t_ministry_detail.Id, ConstraintSet.Top, 10);
                        set.Connect(v_arrow.Id, ConstraintSet.Bottom, t_ministry_detail.Id, ConstraintSet.Bottom, 0);

                        set.Connect(v_arrow.Id, ConstraintSet.Left, t_support.Id, ConstraintSet.Left, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Right, t_support.Id, ConstraintSet.Right, 0);

                        set.SetDimensionRatio(v_arrow.Id, "1:1");

                        BeginDelayedTransition(c_layout);
                        set.ApplyTo(c_layout);
                    } break;

                // Step 12 reveals the status tab and turns the arrow 90 degrees over b_prev.
                // Because b_prev is only invisible, it still has bounds to anchor to.
                case 12: {
                        b_cancel.Visibility = ViewStates.Invisible;
                        b_next.Visibility = ViewStates.Invisible;
                        b_prev.Visibility = ViewStates.Invisible;
                        b_meeting.Visibility = ViewStates.Invisible;

                        v_arrow.Visibility = ViewStates.Visible;
                        b_status.Visibility = ViewStates.Visible;
                        v_arrow.Rotation = 90;

                        set.Clone(c_layout);

                        set.Connect(v_arrow.Id, ConstraintSet.Top, b_prev.Id, ConstraintSet.Top, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Bottom, b_prev.Id, ConstraintSet.Bottom, 0);

                        set.Connect(v_arrow.Id, ConstraintSet.Left, b_prev.Id, ConstraintSet.Left, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Right, b_prev.Id, ConstraintSet.Right, 0);

                        set.SetDimensionRatio(v_arrow.Id, "1:1");

                        BeginDelayedTransition(c_layout);
                        set.ApplyTo(c_layout);
                    } break;

                // Step 13 points the arrow, flipped 180 degrees, at the workforce text. Tapping
                // the status tab at this step advances the tutorial.
                case 13: {
                        b_cancel.Visibility = ViewStates.Invisible;
                        b_next.Visibility = ViewStates.Invisible;
                        b_prev.Visibility = ViewStates.Invisible;
                        b_meeting.Visibility = ViewStates.Invisible;

                        v_arrow.Visibility = ViewStates.Visible;
                        v_arrow.Rotation = 180;

                        set.Clone(c_layout);

                        set.Connect(v_arrow.Id, ConstraintSet.Top, t_ministry_detail.Id, ConstraintSet.Top, 10);
                        set.Connect(v_arrow.Id, ConstraintSet.Bottom, t_ministry_detail.Id, ConstraintSet.Bottom, 0);

                        set.Connect(v_arrow.Id, ConstraintSet.Left, t_workforce.Id, ConstraintSet.Left, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Right, t_workforce.Id, ConstraintSet.Right, 0);

                        set.SetDimensionRatio(v_arrow.Id, "1:1");

                        BeginDelayedTransition(c_layout);
                        set.ApplyTo(c_layout);
                    } break;

                // Step 14 reveals the meeting button and places the arrow, turned -90 degrees,
                // between its right edge and the status tab's right edge with a 30 margin.
                case 14: {
                        b_cancel.Visibility = ViewStates.Invisible;
                        b_next.Visibility = ViewStates.Invisible;
                        b_prev.Visibility = ViewStates.Invisible;

                        v_arrow.Visibility = ViewStates.Visible;
                        b_meeting.Visibility = ViewStates.Visible;
                        v_arrow.Rotation = -90;

                        set.Clone(c_layout);

                        set.Connect(v_arrow.Id, ConstraintSet.Top, b_meeting.Id, ConstraintSet.Top, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Bottom, b_meeting.Id, ConstraintSet.Bottom, 0);

                        set.Connect(v_arrow.Id, ConstraintSet.Left, b_meeting.Id, ConstraintSet.Right, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Right, b_status.Id, ConstraintSet.Right, 30);

                        set.SetDimensionRatio(v_arrow.Id, "1:1");

                        BeginDelayedTransition(c_layout);
                        set.ApplyTo(c_layout);
                    } break;

                // Step 15 restores the close button and places the arrow over the invisible
                // b_next. Closing at step 16 is handled by b_cancel's click.
                case 15: {
                        b_next.Visibility = ViewStates.Invisible;
                        b_prev.Visibility = ViewStates.Invisible;

                        v_arrow.Visibility = ViewStates.Visible;
                        b_cancel.Visibility = ViewStates.Visible;
                        v_arrow.Rotation = -90;

                        set.Clone(c_layout);

                        set.Connect(v_arrow.Id, ConstraintSet.Top, b_next.Id, ConstraintSet.Top, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Bottom, b_next.Id, ConstraintSet.Bottom, 0);

                        set.Connect(v_arrow.Id, ConstraintSet.Left, b_next.Id, ConstraintSet.Left, 0);
                        set.Connect(v_arrow.Id, ConstraintSet.Right, b_next.Id, ConstraintSet.Right, 0);

                        set.SetDimensionRatio(v_arrow.Id, "1:1");

                        BeginDelayedTransition(c_layout);
                        set.ApplyTo(c_layout);
                    } break;
            }
        }
    }
}
