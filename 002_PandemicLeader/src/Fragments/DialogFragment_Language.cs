/*
 * Lets the player pick a language from a snapping vertical list that opens scrolled toward the
 * current choice. The current index arrives in the "Language" argument. Tapping a row hands its
 * position to the host through Update_Language, plays a click and closes. The return button only
 * plays a click and closes. The host activity must implement ICommunicator.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Pandemic_Leader.Helpers;
using AndroidX.Fragment.App;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Language : BaseDialogFragment
    {
        int selection;

        private ImageButton b_close;
        private RecyclerView r_language;
        private Adapter_Language ad_language;
        private RecyclerView.SmoothScroller ss;
        private RecyclerView.LayoutManager lm_language;
        private SnapHelper helper;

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

        public override void OnCreate(Bundle savedInstanceState)
        {
            // A missing argument falls back to index 0, which also becomes the scroll target
            // below.
            selection = Arguments.GetInt("Language", 0);

            base.OnCreate(savedInstanceState);
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = base.OnCreateDialog(savedInstanceState);

            dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            dialog.Window.ClearFlags(WindowManagerFlags.DimBehind);
            dialog.Window.Attributes.WindowAnimations = Resource.Style.MenuAnimation;
            return dialog;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.dialog_language, container, false);

            lm_language = new LinearLayoutManager(Context);

            r_language = view.FindViewById<RecyclerView>(Resource.Id.recyclerView_language);
            r_language.SetLayoutManager(lm_language);

            // The adapter receives the language names and the current index; the position reported
            // on click is an index into that same name list.
            ad_language = new Adapter_Language(Helpers.Data.language_name, selection);
            r_language.SetAdapter(ad_language);
            ad_language.ItemClick += delegate (object o, Adapter_LanguageClickEventArgs e)
            {
                // The new language is reported before Dismiss, while the host callback is still
                // attached.
                mcallback.Update_Language(e.Position);
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            };

            // PagerSnapHelper makes scrolling settle on one row at a time.
            helper = new PagerSnapHelper();
            helper.AttachToRecyclerView(r_language);

            // A smooth scroller aimed at the stored selection is started on the layout manager, so
            // a selection far down the list is brought into view when the dialog opens.
            ss = new V_CenterScroller((r_language).Context);
            ss.TargetPosition = selection;
            lm_language.StartSmoothScroll(ss);

            b_close = view.FindViewById<ImageButton>(Resource.Id.button_return);
            b_close.Click += delegate
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
            };

            return view;
        }

        public interface ICommunicator
        {
            void Click(int sound);
            void Update_Language(int language);
        }
    }
}
