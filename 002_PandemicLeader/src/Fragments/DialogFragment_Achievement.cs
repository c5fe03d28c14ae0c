/*
 * Shows a full-screen dialog with three tabs: world achievements, challenges and unlockables, all
 * read from the host's Realm. OnAttach takes the host as ICommunicator. OnCreateView copies the
 * Realm results into lists, filters them into three adapter-backed lists, and subscribes to Realm
 * changes and to the tracker's Points. A row click writes new states and points in a Realm
 * transaction. The resulting change notifications then insert or remove rows, and the Points
 * handler refreshes the label. OnDestroy removes the subscriptions set up in OnCreateView.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.OS;
using Android.Content;
using Android.Media;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;

using AndroidX.RecyclerView.Widget;

using Realms;
using static Pandemic_Leader.Helpers.Animation;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Achievement : BaseDialogFragment
    {
        /// <summary>
        /// The host activity must implement this: it provides the shared Realm instance and plays a
        /// click sound given a Constants.Sound value.
        /// </summary>
        public interface ICommunicator
        {
            Realm Get_Base_Realm();
            void Click(int sound);
        }

        ImageView i_star;
        TextView t_points;

        RecyclerView rv_achievement;
        RecyclerView rv_challenge;
        RecyclerView rv_unlocker;

        Adapter_World adapter_world;
        Adapter_Challenge adapter_challenge;
        Adapter_Unlock adapter_unlock;

        ImageButton b_close;
        ImageButton b_world;
        ImageButton b_challenge;
        ImageButton b_unlock;

        /// <summary>
        /// Filtered lists that back the three adapters; rows are inserted and removed here and the
        /// matching adapter is notified of each change.
        /// </summary>
        List<Achievement> worlds = new List<Achievement>();
        List<Achievement> challenges = new List<Achievement>();
        List<Unlocker> unlocks = new List<Unlocker>();
        /// <summary>
        /// Full copies of the Realm query results in query order. The Realm change callbacks look
        /// up ModifiedIndices here, so these lists must line up with the live query results index
        /// for index.
        /// </summary>
        List<Achievement> achievements;
        List<Unlocker> unlockers;

        Tracker tracker;

        IDisposable token_achievements;
        IDisposable token_unlocker;
        /// <summary>
        /// The Points handler is kept in a field so OnDestroy can detach this same delegate from
        /// the tracker.
        /// </summary>
        System.ComponentModel.PropertyChangedEventHandler tracker_changed;

        ICommunicator mcallback;

        /// <summary>
        /// The cast throws InvalidCastException when the host does not implement ICommunicator; it
        /// is rethrown as a plain Exception that names the context.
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
                throw new Exception(context + "must implement ICommunication");
            }
        }

        /// <summary>
        /// Runs after OnCreateDialog, so Dialog.Window exists; the transparent background and
        /// match-parent size make the layout cover the whole screen.
        /// </summary>
        public override void OnStart()
        {
            Dialog.Window.SetBackgroundDrawableResource(global::Android.Resource.Color.Transparent);
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            base.OnStart();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Disposing both tokens stops Realm callbacks from touching these lists and adapters after
        /// destruction. Unhooking tracker_changed keeps the Realm tracker object from calling into
        /// this fragment.
        /// </summary>
        public override void OnDestroy()
        {
            token_achievements.Dispose();
            token_unlocker.Dispose();
            tracker.PropertyChanged -= tracker_changed;
            base.OnDestroy();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.DialogFragment_Achievement, container, false);

            // ToList takes a copy, so later Realm writes are not reflected by adding or removing
            // items here; only the notification callbacks below keep the filtered lists current.
            achievements = mcallback.Get_Base_Realm().All<Achievement>().ToList();
            unlockers = mcallback.Get_Base_Realm().All<Unlocker>().ToList();

            // World achievements are Type 0, and challenges are any other Type. Both must be in
            // the Shown state and enabled to be listed.
            foreach (Achievement achievement in achievements.Where(c => c.Type == 0 && c.State == (int)Achievement_State.Shown && c.IsEnabled))
            {
                worlds.Add(achievement);
            }

            foreach (Achievement achievement in achievements.Where(c => c.Type != 0 && c.State == (int)Achievement_State.Shown && c.IsEnabled))
            {
                challenges.Add(achievement);
            }

            // At first load, unlockers need only IsShown and IsEnabled, whereas the change handler
            // below also needs IsLocked before it inserts one.
            foreach (Unlocker unlocker in unlockers.Where(c => c.IsShown && c.IsEnabled))
            {
                unlocks.Add(unlocker);
            }

            Debug("World:" + worlds.Count().ToString());
            Debug("Challenges: " + challenges.Count().ToString());

            i_star = view.FindViewById<ImageView>(Resource.Id.i_star);
            AnimationDrawable star_animation = (AnimationDrawable)i_star.Background;
            star_animation.Start();

            t_points = view.FindViewById<TextView>(Resource.Id.t_points);
            // First() throws InvalidOperationException if the Realm holds no Tracker, so at least
            // one must exist before this dialog opens.
            tracker = mcallback.Get_Base_Realm().All<Tracker>().First();
            t_points.Text = tracker.Points.ToString();

            rv_achievement = view.FindViewById<RecyclerView>(Resource.Id.rv_achievement);
            rv_achievement.SetLayoutManager(new LinearLayoutManager(this.Context));
            adapter_world = new Adapter_World(worlds);
            rv_achievement.SetAdapter(adapter_world);
            // Each adapter passes a type code (0 world, 1 challenge, 2 unlock) to Item_Click,
            // matching the tab codes used by Switch_View.
            adapter_world.ItemClick += (o, e) => Item_Click(0, e.Position);

            rv_challenge = view.FindViewById<RecyclerView>(Resource.Id.rv_challenge);
            rv_challenge.SetLayoutManager(new LinearLayoutManager(this.Context));
            adapter_challenge = new Adapter_Challenge(challenges);
            rv_challenge.SetAdapter(adapter_challenge);
            adapter_challenge.ItemClick += (o, e) => Item_Click(1, e.Position);

            rv_unlocker = view.FindViewById<RecyclerView>(Resource.Id.rv_unlocker);
            rv_unlocker.SetLayoutManager(new LinearLayoutManager(this.Context));
            adapter_unlock = new Adapter_Unlock(unlocks, this.Context);
            rv_unlocker.SetAdapter(adapter_unlock);
            adapter_unlock.ItemClick += (o, e) => Item_Click(2, e.Position);

            b_close = view.FindViewById<ImageButton>(Resource.Id.b_close);
            b_world = view.FindViewById<ImageButton>(Resource.Id.b_world);
            b_challenge = view.FindViewById<ImageButton>(Resource.Id.b_challenge);
            b_unlock = view.FindViewById<ImageButton>(Resource.Id.b_unlock);

            b_world.Click += (o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Switch_View(0);
            };

            b_challenge.Click += (o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Switch_View(1);
            };

            b_unlock.Click += (o, e) =>
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Switch_View(2);
            };

            b_close.Click += (o, e) => 
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            };

            // The assignment inside += stores the lambda in tracker_changed while subscribing it.
            // ObjectDisposedException is caught because the event can arrive after the label's
            // native view has gone.
            tracker.PropertyChanged += tracker_changed = (o, e) => 
            {
                if(e.PropertyName == "Points")
                {
                    try
                    {
                        t_points.Text = tracker.Points.ToString();
                    }
                    catch (ObjectDisposedException ex)
                    {
                        Debug("Disposed: " + ex);
                    }
                }
            };


            // Realm delivers an initial callback with changes set to null, which is skipped; the
            // error argument is not read.
            token_achievements = mcallback.Get_Base_Realm().All<Achievement>().SubscribeForNotifications((sender, changes, error) => 
            {
                if (changes != null)
                {
                    Debug("Achievement Data Changes: " + To_String(changes.ModifiedIndices));
                    // A modified achievement that is Shown and enabled is inserted at the top of
                    // its list unless IndexOf already finds it, so repeated changes never add
                    // duplicates. One that becomes Completed is removed and its row position is
                    // reported to the adapter.
                    foreach (int i in changes.ModifiedIndices)
                    {
                        if (achievements[i].State == (int)Achievement_State.Shown && achievements[i].IsEnabled)
                        {
                            if (achievements[i].Type == 0)
                            {
                                int index = worlds.IndexOf(achievements[i]);
                                if (index == -1)
                                {
                                    worlds.Insert(0, achievements[i]);
                                    adapter_world.NotifyItemInserted(0);
                                }
                            }
                            else
                            {
                                int index = challenges.IndexOf(achievements[i]);
                                if (index == -1)
                                {
                                    challenges.Insert(0, achievements[i]);
                                    adapter_challenge.NotifyItemInserted(0);
                                }
                            }
                        }
                        else if (achievements[i].State == (int)Achievement_State.Completed)
                        {
                            if(achievements[i].Type == 0)
                            {
                                int index = worlds.IndexOf(achievements[i]);
                                if (index != -1)
                                {
                                    worlds.RemoveAt(index);
                                    adapter_world.NotifyItemRemoved(index);
                                }
                            }
                            else
                            {
                                int index = challenges.IndexOf(achievements[i]);
                                if (index != -1)
                                {
                                    challenges.RemoveAt(index);
                                    adapter_challenge.NotifyItemRemoved(index);
                                }
                            }
                        }
                    }
                }
            });

            // Unlocker rows are added only when shown, enabled and still locked. They are removed
            // once no longer shown or not enabled, which is what a purchase in Item_Click causes
            // by clearing IsShown.
            token_unlocker = mcallback.Get_Base_Realm().All<Unlocker>().SubscribeForNotifications((sender, changes, error) =>
            {
                if(changes != null)
                {
                    foreach(int i in changes.ModifiedIndices)
                    {
                        // The index is looked up before the state checks, so the same value serves
                        // both the duplicate test and the removal.
                        int index = unlocks.IndexOf(unlockers[i]);
                        if (unlockers[i].IsShown && unlockers[i].IsEnabled)
                        {
                            if(index == -1 && unlockers[i].IsLocked)
                            {
                                unlocks.Insert(0, unlockers[i]);
                                adapter_unlock.NotifyItemInserted(0);
                            }
                        }
                        else
                        {
                            if(index != -1)
                            {
                                unlocks.RemoveAt(index);
                                adapter_unlock.NotifyItemRemoved(index);
                            }
                        }
                    }
                }
            });

            return view;
        }

        /// <summary>
        /// A position of -1 (RecyclerView.NoPosition) is ignored. Each branch changes only Realm
        /// data, and the list rows follow through the change subscriptions above.
        /// </summary>
        void Item_Click(int type, int position)
        {
            if(position != -1)
            {
                switch (type)
                {
                    case 0:
                        // Only completed items can be claimed. Index is one-based into
                        // achievements, so Index 3 writes achievements[2]. Show names the next
                        // achievement to reveal, also one-based, with 0 meaning none; for example,
                        // Show 5 sets achievements[4] to Shown.
                        if (worlds[position].IsComplete)
                        {
                            Debug("Clicked: " + worlds[position].Index);

                            // change state to owns world achievement
                            mcallback.Get_Base_Realm().Write(() =>
                            {
                                achievements[worlds[position].Index - 1].State = (int)Achievement_State.Completed;
                                // Raising Points inside the write fires the tracker's
                                // PropertyChanged, which updates t_points.
                                tracker.Points += worlds[position].Reward;
                                if(worlds[position].Show != 0)
                                {
                                    achievements[worlds[position].Show - 1].State = (int)Achievement_State.Shown;
                                }
                            });
                        }
                        break;

                    case 1:
                        if (challenges[position].IsComplete)
                        {
                            Debug("Clicked: " + challenges[position].Index);

                            mcallback.Get_Base_Realm().Write(() =>
                            {
                                achievements[challenges[position].Index - 1].State = (int)Achievement_State.Completed;
                                tracker.Points += challenges[position].Reward;
                                if (challenges[position].Show != 0)
                                {
                                    achievements[challenges[position].Show - 1].State = (int)Achievement_State.Shown;
                                }
                            });
                        }
                        break;

                    case 2:
                        // Buying needs the unlocker still locked and enough points. For example,
                        // with 50 points and a Requirement of 30, the purchase leaves 20.
                        if (unlocks[position].IsLocked)
                        {
                            if(unlocks[position].Requirement <= tracker.Points)
                            {
                                Debug("Clicked: " + unlocks[position].Index);
                                // change state to owns cosmetic
                                mcallback.Get_Base_Realm().Write(() =>
                                {
                                    // Index is one-based here as well, so Index 4 updates
                                    // unlockers[3].
                                    unlockers[unlocks[position].Index - 1].IsLocked = false;
                                    unlockers[unlocks[position].Index - 1].IsShown = false;
                                    tracker.Points -= unlocks[position].Requirement;

                                    switch (unlocks[position].Type) 
                                    {
                                        // Unlocking a pandemic opens its difficulty scenarios, but
                                        // only for countries whose own Country unlocker is already
                                        // unlocked. For each such country, difficulty 1 becomes
                                        // unlocked, the other difficulties are set locked, and one
                                        // world achievement is shown.
                                        case (int)Selection_Type.Pandemic:
                                            int pandemic = unlocks[position].Pandemic;
                                            foreach (Unlocker scenario in unlockers.Where(c => c.Type == (int)Selection_Type.Difficulty && c.Pandemic == pandemic))
                                            {
                                                int _country = scenario.Country;
                                                if (unlockers.Where(c => c.Type == (int)Selection_Type.Country && c.Country == _country).First().IsLocked == false)
                                                {
                                                    scenario.IsLocked = scenario.Difficulty == 1 ? false : true;
                                                    // Here scenario.Index is used without the -1 applied
                                                    // elsewhere, so this touches the entry that follows
                                                    // scenario in the list.
                                                    unlockers[scenario.Index].IsShown = scenario.Difficulty == 1;
                                                    // Achievements store Pandemic and Country one lower
                                                    // than unlockers. Unlocking pandemic 2 for unlocked
                                                    // country 3 therefore shows the Difficulty 0 world
                                                    // achievement with Pandemic 1 and Country 2. First()
                                                    // throws if no such achievement exists.
                                                    achievements.Where(c => c.Type == 0 && c.Pandemic == pandemic - 1 && c.Country == _country - 1 && c.Difficulty == 0).First().State = (int)Achievement_State.Shown;
                                                }
                                            }
                                            break;

                                        // Mirror of the pandemic case: unlocking a country opens
                                        // its difficulty scenarios for every pandemic that is
                                        // already unlocked.
                                        case (int)Selection_Type.Country:
                                            int country = unlocks[position].Country;
                                            foreach (Unlocker scenario in unlockers.Where(c => c.Country == country && c.Type == (int)Selection_Type.Difficulty))
                                            {
                                                int _pandemic = scenario.Pandemic;
                                                if (unlockers.Where(c => c.Type == (int)Selection_Type.Pandemic && c.Pandemic == _pandemic).First().IsLocked == false)
                                                {
                                                    scenario.IsLocked = scenario.Difficulty == 1 ? false : true;
                                                    unlockers[scenario.Index].IsShown = scenario.Difficulty == 1;
                                                    achievements.Where(c => c.Type == 0 && c.Pandemic == _pandemic - 1 && c.Country == country - 1 && c.Difficulty == 0).First().State = (int)Achievement_State.Shown;
                                                }
                                            }
                                            break;

                                        case (int)Selection_Type.Difficulty:
                                            // Buying a difficulty 2 scenario reveals
                                            // unlockers[Index], which for a one-based Index is the
                                            // entry after this one in the list.
                                            if(unlocks[position].Difficulty == 2)
                                            {
                                                unlockers[unlocks[position].Index].IsShown = true;
                                            }
                                            break;
                                    }
                                });
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Shows one list and hides the other two, and highlights the chosen tab's button. Type
        /// codes outside 0 to 2 change nothing.
        /// </summary>
        void Switch_View(int type)
        {
            switch (type)
            {
                case 0:
                    rv_achievement.Visibility = ViewStates.Visible;
                    rv_challenge.Visibility = ViewStates.Gone;
                    rv_unlocker.Visibility = ViewStates.Gone;

                    b_world.SetBackgroundResource(Resource.Drawable.rt_yellowfat);
                    b_challenge.SetBackgroundResource(Resource.Drawable.rt_white);
                    b_unlock.SetBackgroundResource(Resource.Drawable.rt_white);
                    break;

                case 1:
                    rv_achievement.Visibility = ViewStates.Gone;
                    rv_challenge.Visibility = ViewStates.Visible;
                    rv_unlocker.Visibility = ViewStates.Gone;

                    b_world.SetBackgroundResource(Resource.Drawable.rt_white);
                    b_challenge.SetBackgroundResource(Resource.Drawable.rt_yellowfat);
                    b_unlock.SetBackgroundResource(Resource.Drawable.rt_white);
                    break;

                case 2:
                    rv_achievement.Visibility = ViewStates.Gone;
                    rv_challenge.Visibility = ViewStates.Gone;
                    rv_unlocker.Visibility = ViewStates.Visible;

                    b_world.SetBackgroundResource(Resource.Drawable.rt_white);
                    b_challenge.SetBackgroundResource(Resource.Drawable.rt_white);
                    b_unlock.SetBackgroundResource(Resource.Drawable.rt_yellowfat);
                    break;
            }
        }

        void Debug(string message)
        {
            System.Diagnostics.Debug.WriteLine(message, "Achievement");
        }

        /// <summary>
        /// Joins the numbers with a trailing space, so [2, 5] gives "2 5 " and an empty array gives
        /// an empty string; used only for debug output.
        /// </summary>
        String To_String(int[] array)
        {
            string text = string.Empty;

            foreach (int i in array)
            {
                text += i + " ";
            }

            return text;
        }
    }
}
