/*
 * Runs the game's background tick loop and turns database change notifications into screen
 * updates. Each tick opens its own Realm, applies Update_Game inside an async write transaction,
 * waits timer_tick, then stops once result is no longer -1 and shows the result dialog on the UI
 * thread. The change handlers refresh the resource, ministry and event lists and the alert badge,
 * but only while the main realm is open and a change set exists. Tutorial progress advances by
 * marking the first unshown step as shown, then refreshing the hint text and the panels and
 * resuming play.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.RecyclerView.Widget;

using Pandemic_Leader.Fragments;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;

using Realms;

namespace Pandemic_Leader
{
    public partial class GameActivity : BaseActivity, DialogFragment_Settings.ICommunicator, Fragment_Disease.ICommunicator, Fragment_Ministry.ICommunicator, Fragment_Decision.ICommunicator, Fragment_Country.ICommunicator, Fragment_DayChange.ICommunicator, DialogFragment_Result.ICommunicator, DialogFragment_Objective.ICommunicator, Fragment_Graph.ICommunicator, DialogFragment_Resign.ICommunicator, Fragment_LeftPanel.ICommunicator, Fragment_RightPanel.ICommunicator, DialogFragment_Counter.ICommunicator, DialogFragment_Meeting.ICommunicator, DialogFragment_Guide.ICommunicator, Fragment_BottomPanel.ICommunicator, Fragment_State.ICommunicator, DialogFragment_Action.ICommunicator, DialogFragment_Election.ICommunicator
    {
        /// <summary>
        /// These three event checks need an exact stage match, unlike the decision checks below,
        /// which accept any earlier stage.
        /// </summary>
        private bool Get_EventInfectionStage(Event c) => c.Stage_Infection == game_stage.Infection;
        private bool Get_EventActionStage(Event c) => c.Stage_Action == game_stage.Action;
        private bool Get_EventCureStage(Event c) => c.Stage_Cure == game_stage.Cure;

        /// <summary>
        /// A pending decision qualifies once each stage requirement is at or below the current
        /// stage and Fail_Current is still above zero; for example, Stage_Infection 2 passes while
        /// the game is at infection stage 3.
        /// </summary>
        private bool Is_Pending_Decision_Available(Decision c) => c.State == (int)Decision_State.Pending && c.Stage_Infection <= game_stage.Infection && c.Stage_Action <= game_stage.Action && c.Stage_Cure <= game_stage.Cure && c.Fail_Current > 0;
        /// <summary>
        /// Trade decisions use the same stage gate but must still be Locked, and Fail_Current is
        /// not checked.
        /// </summary>
        private bool Is_Trade_Decision_Available(Decision c) => c.Type == (int)Decision_Type.Trade && c.State == (int)Decision_State.Locked && c.Stage_Infection <= game_stage.Infection && c.Stage_Action <= game_stage.Action && c.Stage_Cure <= game_stage.Cure;

        //BackGround Updater
        public async void Toggle_Update()
        {
            // The updating flag keeps repeated calls of this async void method from starting a
            // second loop alongside the running one.
            if (updating) return;
            updating = true;
            while (game_active)
            {
                Show_Log("Updating Game");
                // The using declaration sits inside the loop body, so each tick's Realm instance
                // is disposed at the end of that iteration.
                using var tick_realm = Realm.GetInstance(r_config);
                await tick_realm.WriteAsync(write_realm =>
                {
                    Update_Game(write_realm);
                });
                // The result check runs after the delay, so an outcome written by this tick is
                // acted on one timer_tick later.
                await Task.Delay(timer_tick);
                if (result != -1)
                {
                    game_active = false;
                    // Marshals the result dialog onto the UI thread.
                    RunOnUiThread(Toggle_Result);
                    break;
                }
            }
            // Cleared so that a later Toggle_Update can start the loop again.
            updating = false;
        }

        private void Toggle_Result()
        {
            Show_Dialog_Result(result);
        }

        //Game Adapter Event Handler
        private void OnResourceChanged(IRealmCollection<Country_Resources> sender, ChangeSet changes, Exception error)
        {
            Show_Log(message: "Resource Changed");
            // Skips work once the main realm is closed, and skips the first callback, which Realm
            // delivers with a null change set.
            if(!realm.IsClosed)
                if (changes != null)
                {
                    adapter_resource.NotifyDataSetChanged();
                }
        }

        private void OnMinistryChanged(IRealmCollection<Ministry> sender, ChangeSet changes, Exception error)
        {
            Show_Log(message: "Ministry Changed");
            if (!realm.IsClosed)
                if (changes != null)
                {
                    adapter_ministry.NotifyDataSetChanged();
                }
        }

        private void OnEventChanged(IRealmCollection<Event> sender, ChangeSet changes, Exception error)
        {
            Show_Log(message: "Event Changed");
            if (!realm.IsClosed)
                if (changes != null)
                {
                    if(changes.InsertedIndices.Length > 0)
                    {
                        // Rebuilds the events list from the realm so that the inserted indices
                        // point at current data.
                        events = realm.All<Event>().ToList();
                        foreach (int index in changes.InsertedIndices)
                        {

                            // Only events in the Shown state that are not already listed are
                            // added, newest at position 0.
                            if (events[index].State == (int)Event_State.Shown && !events_shown.Contains(events[index]))
                            {
                                events_shown.Insert(0, events[index]);
                                adapter_event.NotifyItemInserted(0);
                                // The list scrolls to the top only while the start drawer is
                                // closed.
                                if (!drawer.IsDrawerOpen((int)GravityFlags.Start))
                                {
                                    recycler_event.SmoothScrollToPosition(0);
                                }
                                // In fast mode events are listed silently, without a dialog.
                                if (!fast)
                                    Show_Dialog_Event(events[index].Title);

                            }
                        }
                    }

                    if (changes.ModifiedIndices.Length > 0)
                    {
                        foreach (int index in changes.ModifiedIndices)
                        {
                            // Indices that were also inserted are skipped because the block above
                            // already handled them; this uses the events list from the last
                            // refresh.
                            if (events[index].State == (int)Event_State.Shown && !events_shown.Contains(events[index]) && !changes.InsertedIndices.Contains(index))
                            {
                                // When the first unshown tutorial step is index 22, an event
                                // becoming Shown advances the tutorial.
                                if(tutorials.FindIndex(_c => !_c.Shown) == 22)
                                {
                                    Toggle_Tutorial();
                                }

                                events_shown.Insert(0, events[index]);
                                adapter_event.NotifyItemInserted(0);
                                if (!drawer.IsDrawerOpen((int)GravityFlags.Start))
                                {
                                    recycler_event.SmoothScrollToPosition(0);
                                }
                                if (!fast)
                                    Show_Dialog_Event(events[index].Title);
                            }
                        }
                    }

                }
        }

        private void OnAlertChanged(IRealmCollection<Alert> sender, ChangeSet changes, Exception error)
        {
            Show_Log(message: "Alert Changed");
            if (!realm.IsClosed)
                if (changes != null)
                {
                    // The alert badge is only updated once every tutorial step has been shown.
                    if(tutorials.All(_c => _c.Shown))
                    {
                        // Counts alerts whose State is true; a count of 0 hides both the marker
                        // and the alert button.
                        int count = alerts.Where(_c => _c.State).Count<Alert>();
                        t_alert_count.Text = count.ToString();
                        i_marker_alert.Visibility = count > 0 ? ViewStates.Visible : ViewStates.Gone;
                        b_alert.Visibility = count > 0 ? ViewStates.Visible : ViewStates.Gone;
                    }
                }
        }

        /// <summary>
        /// Marks the current tutorial step shown, shows the next one on screen and in the open panels,
        /// and lets play resume where the tutorial allows it.
        /// </summary>
        public void Toggle_Tutorial()
        {
            // Returning here when nothing is left also stops Change_Tutorial from indexing with
            // -1.
            if (tutorials.All(_c => _c.Shown)) return;
            // Shown is changed inside a realm_base write transaction.
            realm_base.Write(Change_Tutorial);
            Show_Tutorial();
            if (SupportFragmentManager.FindFragmentById(Resource.Id.fragment_navigate) is Fragment_Ministry ministry) ministry.Tutorial_Toggle();
            // After advancing, the left panel is only notified while the next step lies between 32
            // and 37.
            if (fragment_left.IsAdded && tutorials.FindIndex(c => !c.Shown) is >= 32 and <= 37) ((Fragment_LeftPanel)fragment_left).Tutorial_Toggle();
            Resume_Game();
        }

        private void Show_Tutorial()
        {
            int index = tutorials.FindIndex(_c => !_c.Shown);
            // With no step left the hint is emptied and hidden.
            t_tutorial.Text = index == -1 ? "" : tutorials[index].Detail;
            t_tutorial.Visibility = index == -1 ? ViewStates.Gone : ViewStates.Visible;
        }

        //Change Tutorial
        public void Change_Tutorial()
        {
            // Expects at least one unshown step, because FindIndex returns -1 otherwise;
            // Toggle_Tutorial checks for this first.
            tutorials[tutorials.FindIndex(_c => !_c.Shown)].Shown = true;
        }
    }
}
