/*
 * Lets the player choose traits up to the number of unlocked slots, spend points to level traits
 * and buy extra trait slots. All of this data is stored in the base Realm reached through the
 * host's ICommunicator. OnCreateView loads every Trait and the first Tracker, wires the list and
 * three slot-lock buttons, and subscribes to Trait changes and Tracker property changes so the
 * list and the summary of selected traits redraw after each write; OnDestroy removes both
 * subscriptions. Slot and upgrade purchases open a DialogFragment_Upgrade, and the change is
 * applied only when that dialog returns a result through Frag_Listener, which calls Unlock or
 * Upgrade.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Pandemic_Leader.Helpers;
using AndroidX.Fragment.App;
using System.Linq;
using System.Collections.Generic;
using static Pandemic_Leader.Helpers.Game;
using Realms;
using System.ComponentModel;
using Android.Graphics.Drawables;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Trait : BaseDialogFragment
    {
        private ImageButton b_cancel, b_trait_lock_1, b_trait_lock_2, b_trait_lock_3;
        private TextView t_glory, t_trait_1, t_trait_2, t_trait_3, t_trait_level_1, t_trait_level_2, t_trait_level_3;
        private RecyclerView rv_traits;
        private Adapter_Trait ad_trait;
        private ImageView i_star;

        private List<Trait> traits;

        /// <summary>
        /// pos and unlock_cost record which trait or slot the open confirm dialog is about, because
        /// Upgrade and Unlock run later, from the result callback.
        /// </summary>
        int pos, unlock_cost;

        Tracker tracker;
        DialogFragment dialogFragment;
        private IDisposable token_trait;

        ICommunicator mcallback;

        public override void OnAttach(Android.Content.Context context)
        {
            base.OnAttach(context);

            try
            {
                mcallback = (ICommunicator)context;
            }
            catch (Exception e)
            {
                throw new Exception(context.ToString() + "must implement ICommunication");
            }
        }

        /// <summary>
        /// Window settings are applied on every start and stretch the dialog to fill the screen.
        /// </summary>
        public override void OnStart()
        {
            Dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            Dialog.Window.Attributes.WindowAnimations = Resource.Style.MenuAnimation;
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            base.OnStart();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnDestroy()
        {
            // Disposing the token and removing the tracker handler stop Realm change callbacks
            // from touching views after the dialog is gone.
            token_trait.Dispose();
            tracker.PropertyChanged -= Tracker_PropertyChanged;

            base.OnDestroy();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.dialog_trait, container, false);

            // traits is a list copy of the query, but its items are managed Realm objects, so
            // later writes show up in them; the list itself does not grow or shrink. The code
            // expects at least one Tracker row to exist.
            traits = mcallback.Get_Base_Realm().All<Trait>().ToList();
            tracker = mcallback.Get_Base_Realm().All<Tracker>().FirstOrDefault();

            b_cancel = view.FindViewById<ImageButton>(Resource.Id.button_trait_cancel);

            b_trait_lock_1 = view.FindViewById<ImageButton>(Resource.Id.button_trait_lock_1);
            b_trait_lock_1.Click += delegate
            {
                // Slot prices are 500, 1000 and 2000, with entries 0 to 2 of trait_levels_detail
                // as the dialog text; the price is kept in unlock_cost for Unlock to charge.
                unlock_cost = 500;
                Show_Dialog_Upgrade(Resources.GetString(Resource.String.trait_info_unlock), Resources.GetStringArray(Resource.Array.trait_levels_detail)[0], 500);
            };

            b_trait_lock_2 = view.FindViewById<ImageButton>(Resource.Id.button_trait_lock_2);
            b_trait_lock_2.Click += delegate
            {
                unlock_cost = 1000;
                Show_Dialog_Upgrade(Resources.GetString(Resource.String.trait_info_unlock), Resources.GetStringArray(Resource.Array.trait_levels_detail)[1], 1000);
            };

            b_trait_lock_3 = view.FindViewById<ImageButton>(Resource.Id.button_trait_lock_3);
            b_trait_lock_3.Click += delegate
            {
                unlock_cost = 2000;
                Show_Dialog_Upgrade(Resources.GetString(Resource.String.trait_info_unlock), Resources.GetStringArray(Resource.Array.trait_levels_detail)[2], 2000);
            };

            t_glory = view.FindViewById<TextView>(Resource.Id.button_trait_glory);
            t_trait_1 = view.FindViewById<TextView>(Resource.Id.textView_trait_title_1);
            t_trait_2 = view.FindViewById<TextView>(Resource.Id.textView_trait_title_2);
            t_trait_3 = view.FindViewById<TextView>(Resource.Id.textView_trait_title_3);
            t_trait_level_1 = view.FindViewById<TextView>(Resource.Id.textView_trait_title_detail_1);
            t_trait_level_2 = view.FindViewById<TextView>(Resource.Id.textView_trait_title_detail_2);
            t_trait_level_3 = view.FindViewById<TextView>(Resource.Id.textView_trait_title_detail_3);

            i_star = view.FindViewById<ImageView>(Resource.Id.imageView_star);
            ((AnimationDrawable)i_star.Background).Start();

            rv_traits = view.FindViewById<RecyclerView>(Resource.Id.recyclerView_traits);

            rv_traits.SetLayoutManager(new LinearLayoutManager(Context));
            ad_trait = new Adapter_Trait(traits, Context);
            rv_traits.SetAdapter(ad_trait);

            ad_trait.ItemClick += delegate (object o, Adapter_Trait.Adapter_TraitClickEventArgs e)
            {
                // Deselecting is always allowed; selecting is allowed only while fewer traits are
                // selected than Trait_Unlock. With Trait_Unlock 2 and two traits already selected,
                // tapping a third does nothing.
                if (traits[e.Position].Selected)
                {
                    mcallback.Get_Base_Realm().Write(() => traits[e.Position].Selected = false);
                }
                else
                {
                    int count = traits.Where(c => c.Selected).Count();

                    if (tracker.Trait_Unlock > count)
                    {
                        mcallback.Get_Base_Realm().Write(() => traits[e.Position].Selected = true);
                    }  
                }
            };

            ad_trait.UpgradeClick += delegate (object o, Adapter_Trait.Adapter_UpgradeClickEventArgs e)
            {
                // The row index is saved so Upgrade can find the trait once the confirm dialog
                // answers; the price offered is the trait's current Upgrade value.
                pos = e.Position;

                Trait trait = traits[pos];

                Show_Dialog_Upgrade(Resources.GetString(Resource.String.trait_info_upgrade), (trait.Type ? Resources.GetString(Resource.String.trait_bolster) : Resources.GetString(Resource.String.trait_break)) + " " + trait.Detail + "?", trait.Upgrade);
            };

            b_cancel.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            };

            // The lock view redraws on any Tracker property change, which covers the Points and
            // Trait_Unlock writes made by Upgrade and Unlock.
            tracker.PropertyChanged += new PropertyChangedEventHandler(Tracker_PropertyChanged);
            token_trait = mcallback.Get_Base_Realm().All<Trait>().SubscribeForNotifications(delegate (IRealmCollection<Trait> sender, ChangeSet changes, Exception error)
            {
                 // changes is null on the first callback, so only later calls re-bind rows; only
                 // modified rows are refreshed, while the selected-trait summary is rebuilt on
                 // every call.
                 if (changes != null)
                 {
                        foreach (var i in changes.ModifiedIndices)
                        {
                            ad_trait.NotifyItemChanged(i);
                        }
                 }

                Update_Trait_Text();
            });

            // Draws the initial state, before any change notification arrives.
            Update_Lock_View();
            Update_Trait_Text();

            return view;
        }

        private void Tracker_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Update_Lock_View();
        }

        /// <summary>
        /// Locks for slots already bought are Gone. The next slot to buy is the only enabled lock
        /// and is fully opaque, and later locks stay visible at half alpha. With Trait_Unlock 1,
        /// lock 1 is gone, lock 2 is enabled and lock 3 is disabled at 0.5. Points are padded to
        /// six digits, so 1234 shows as 001234.
        /// </summary>
        private void Update_Lock_View()
        {
            b_trait_lock_1.Visibility = tracker.Trait_Unlock < 1 ? ViewStates.Visible : ViewStates.Gone;
            b_trait_lock_2.Visibility = tracker.Trait_Unlock < 2 ? ViewStates.Visible : ViewStates.Gone;
            b_trait_lock_3.Visibility = tracker.Trait_Unlock < 3 ? ViewStates.Visible : ViewStates.Gone;

            b_trait_lock_1.Enabled = tracker.Trait_Unlock == 0;
            b_trait_lock_2.Enabled = tracker.Trait_Unlock == 1;
            b_trait_lock_3.Enabled = tracker.Trait_Unlock == 2;

            b_trait_lock_2.Alpha = tracker.Trait_Unlock == 1 ? 1f : .5f;
            b_trait_lock_3.Alpha = tracker.Trait_Unlock == 2 ? 1f : .5f;

            t_glory.Text = tracker.Points.ToString("D6");
        }

        /// <summary>
        /// Clears all three slots, then fills them in list order with the first three selected
        /// traits; any further selected traits are not shown.
        /// </summary>
        private void Update_Trait_Text()
        {
            int count = 0;

            t_trait_1.Text = "";
            t_trait_2.Text = "";
            t_trait_3.Text = "";
            t_trait_level_1.Text = "";
            t_trait_level_2.Text = "";
            t_trait_level_3.Text = "";

            foreach (Trait trait in traits.Where(c => c.Selected))
            {
                count++;

                if (count == 1)
                {
                    t_trait_1.Text = trait.Title;
                    t_trait_level_1.Text = Get_Level(trait.Level);
                }
                else if (count == 2)
                {
                    t_trait_2.Text = trait.Title;
                    t_trait_level_2.Text = Get_Level(trait.Level);
                }
                else if (count == 3)
                {
                    t_trait_3.Text = trait.Title;
                    t_trait_level_3.Text = Get_Level(trait.Level);
                }
            }
        }

        /// <summary>
        /// Closes the confirm dialog this fragment opened, if there is one, and drops the
        /// reference.
        /// </summary>
        public void Close_Dialog()
        {
            if(dialogFragment != null)
            {
                dialogFragment.Dismiss();
                dialogFragment = null;
            }
        }

        /// <summary>
        /// Only one confirm dialog is kept open, because any earlier one is closed first. The title
        /// serves as the fragment tag and as the result key, and the listener is bound to this
        /// dialog's view lifecycle so it is removed along with the view.
        /// </summary>
        private void Show_Dialog_Upgrade(string title, string detail, int upgrade)
        {
            Close_Dialog();

            dialogFragment = new DialogFragment_Upgrade();
            Bundle bundle = new Bundle();

            bundle.PutString("Title", title);
            bundle.PutString("Detail", detail);
            bundle.PutInt("Glory", tracker.Points);
            bundle.PutInt("Upgrade", upgrade);

            dialogFragment.Arguments = bundle;
            ParentFragmentManager.SetFragmentResultListener(title, ViewLifecycleOwner, new Frag_Listener(this));

            FragmentTransaction transaction = ParentFragmentManager.BeginTransaction();
            dialogFragment.Show(transaction, title);
        }

        /// <summary>
        /// Charges the trait's current price, then doubles the price and raises the level in one
        /// write. For example, a trait priced 100 at level 1 costs the player 100 and ends at price
        /// 200, level 2.
        /// </summary>
        public void Upgrade()
        {
            mcallback.Get_Base_Realm().Write(() =>
            {
                tracker.Points -= traits[pos].Upgrade;
                traits[pos].Upgrade += traits[pos].Upgrade;
                traits[pos].Level++;
            });
        }

        /// <summary>
        /// Charges the slot price stored by the lock click and adds one unlocked slot, which also
        /// enables the next lock through the Tracker change handler.
        /// </summary>
        public void Unlock()
        {
            mcallback.Get_Base_Realm().Write(() =>
            {
                tracker.Points -= unlock_cost;
                tracker.Trait_Unlock++;
            });
        }

        /// <summary>
        /// Levels 2 and 3 map to II and III; every other value, including 0 or anything above 3,
        /// shows as I.
        /// </summary>
        private string Get_Level(int level)
        {
            return level == 3 ? "III" : level == 2 ? "II" : "I";
        }

        /// <summary>
        /// Deriving from Fragment gives the listener the Java object base that the bound
        /// IFragmentResultListener interface needs.
        /// </summary>
        private class Frag_Listener : Fragment, IFragmentResultListener
        {
            DialogFragment_Trait dialog;

            public Frag_Listener(DialogFragment_Trait _dialog)
            {
                dialog = _dialog;
            }

            /// <summary>
            /// The request key is the title passed to Show_Dialog_Upgrade, so Upgrade or Unlock
            /// runs only when that title equals "Upgrade" or "Unlock"; any other key is ignored.
            /// </summary>
            public void OnFragmentResult(string requestKey, Bundle result)
            {
                if (requestKey == "Upgrade")
                {
                    dialog.Upgrade();
                }
                else if (requestKey == "Unlock")
                {
                    dialog.Unlock();
                }
            }
        }

        /// <summary>
        /// Host contract: the click sound and the Realm that holds the Trait and Tracker data.
        /// </summary>
        public interface ICommunicator
        {
            void Click(int sound);
            Realm Get_Base_Realm();
        }
    }
}
