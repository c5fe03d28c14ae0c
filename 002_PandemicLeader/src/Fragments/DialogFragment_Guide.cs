/*
 * Shows a full-screen, paged game guide in which each page has an index. The page's title image
 * and title string come from arrays read at that index, and its body rows are every entry in
 * Data.guide_type equal to the index. The prev and next handlers change index, call Update_Data to
 * rebuild the shared guides list in place, then notify the adapter, which holds that same list.
 * The host context must implement ICommunicator, which plays click sounds and resumes the game
 * when the guide closes.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Pandemic_Leader.Helpers;
using static Pandemic_Leader.Helpers.Game;

namespace Pandemic_Leader.Fragments
{
    public class DialogFragment_Guide : BaseDialogFragment
    {
        //design items
        private ImageView i_title;
        private ImageButton b_prev;
        private ImageButton b_next;
        private ImageButton b_close;
        private TextView t_title;

        //lists
        private List<Guide> guides = new List<Guide>();

        //recycler
        private RecyclerView recycler_guide;
        /// <summary>
        /// Created after the first Update_Data call and given the same guides list, so later
        /// in-place changes only need NotifyDataSetChanged.
        /// </summary>
        private Adapter_Guide adapter_guide;

        //other
        private int index;

        //listener
        private ICommunicator mcallback;
        /// <summary>
        /// Casts the host to ICommunicator, and a host that doesn't implement it causes an
        /// exception here, so later mcallback calls rely on this cast having succeeded.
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
        public override void OnStart()
        {
            // Window settings are applied before base.OnStart, so the dialog shows with a
            // transparent background, its own animation and full-screen size.
            Dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            Dialog.Window.Attributes.WindowAnimations = Resource.Style.DialogAnimation;
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            base.OnStart();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootview = inflater.Inflate(Resource.Layout.Layout_Guide, container, false);

            //design items
            i_title = rootview.FindViewById<ImageView>(Resource.Id.i_title);
            t_title = rootview.FindViewById<TextView>(Resource.Id.t_title);

            // position is the index in Data.guide_type, so guide_type, guide_detail and
            // guide_detail_type are expected to line up entry for entry.
            int position = 0;
            foreach(int i in Data.guide_type)
            {
                if (i == index)
                {
                    guides.Add(new Guide() { 
                        Type = Data.guide_type[position], Detail = Resources.GetStringArray(Resource.Array.guide_detail)[position], Image = Data.guide_detail_type[position]
                    });
                }
                position++;
            }
            b_prev = rootview.FindViewById<ImageButton>(Resource.Id.b_prev);
            b_prev.Click += (o, e) => {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                // index changes first because Update_Data reads it for the title and for which
                // guide_type entries to show.
                index--;
                Update_Data();
                adapter_guide.NotifyDataSetChanged();
            };
            b_next = rootview.FindViewById<ImageButton>(Resource.Id.b_next);
            b_next.Click += (o, e) => 
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                index++;
                Update_Data();
                adapter_guide.NotifyDataSetChanged();
            };
            b_close = rootview.FindViewById<ImageButton>(Resource.Id.b_close);
            b_close.Click += (o, e) => 
            {
                mcallback.Click((int)Constants.Sound.Click_Normal);
                Dismiss();
                // In this dialog, Resume_Game is called only from the close button, right after
                // Dismiss.
                mcallback.Resume_Game();
            };
            // Runs before the adapter exists so guides already holds the rows for the current page
            // when the RecyclerView first binds; it needs b_prev and b_next, which are found
            // above.
            Update_Data();
            recycler_guide = rootview.FindViewById<RecyclerView>(Resource.Id.recycler_guide);
            recycler_guide.SetLayoutManager(new LinearLayoutManager(Context));
            adapter_guide = new Adapter_Guide(guides);
            recycler_guide.SetAdapter(adapter_guide);
            return rootview;
        }
        /// <summary>
        /// The list is cleared and refilled rather than replaced because the adapter keeps a
        /// reference to it. For example, with index 2, each position whose guide_type is 2 becomes
        /// a row with the detail string at that position and an image looked up through
        /// guide_detail_type.
        /// </summary>
        private void Update_Data()
        {
            i_title.SetImageResource(Data.guide_title_image[index]);
            t_title.Text = Resources.GetStringArray(Resource.Array.guide_title)[index];
            // Hiding b_prev at 0 and b_next at 16 keeps clicks from moving index outside 0 to 16.
            b_prev.Visibility = (index == 0) ? ViewStates.Gone : ViewStates.Visible;
            b_next.Visibility = (index == 16) ? ViewStates.Gone : ViewStates.Visible;
            guides.Clear();
            int position = 0;
            foreach (int i in Data.guide_type)
            {
                if (i == index)
                {
                    guides.Add(new Guide() { 
                        Type = Data.guide_type[position], Detail = Resources.GetStringArray(Resource.Array.guide_detail)[position], Image = Data.guide_detail_image[Data.guide_detail_type[position]]
                    });
                }
                position++;
            }
        }

        public interface ICommunicator
        {
            void Click(int sound);
            void Resume_Game();
        }
    }
}
