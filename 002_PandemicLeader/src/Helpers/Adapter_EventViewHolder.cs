/*
 * Caches every view of an event card: the ministry, title, detail and time stamp texts, three
 * resource slots each made of a text, an icon and an arrow, two stat slots each made of a text and
 * an icon, and the background. Adapter_Event fills slot 1 from entry 0 of the item's lists, slot 2
 * from entry 1, and so on.
 */
using Android.Views;
using Android.Widget;

using AndroidX.RecyclerView.Widget;

namespace Pandemic_Leader.Helpers
{
    public class Adapter_EventViewHolder : RecyclerView.ViewHolder
    {
        /////////////////////////////////////////////////////////////////////

        public TextView t_ministry;
        public TextView t_title;
        public TextView t_detail;

        public TextView t_timestamp;

        /// <summary>
        /// Numbered 1 to 3 to match resource entries 0 to 2; the text, icon and arrow that share a
        /// number form one slot.
        /// </summary>
        public TextView t_temp_1;
        public TextView t_temp_2;
        public TextView t_temp_3;

        /// <summary>
        /// The two stat slots have no arrow view, because their icon is the arrow.
        /// </summary>
        public TextView t_temp_stat_1;
        public TextView t_temp_stat_2;

        public ImageView i_temp_1;
        public ImageView i_temp_2;
        public ImageView i_temp_3;

        public ImageView i_temp_arrow_1;
        public ImageView i_temp_arrow_2;
        public ImageView i_temp_arrow_3;

        public ImageView i_temp_stat_1;
        public ImageView i_temp_stat_2;

        /// <summary>
        /// Background whose drawable is chosen by ministry.
        /// </summary>
        public View v_bg;

        /////////////////////////////////////////////////////////////////////

        public Adapter_EventViewHolder(View itemView) : base(itemView)
        {
            // Each lookup returns null if layout_event lacks the id, which would show up as a
            // NullReferenceException during binding.
            t_ministry = itemView.FindViewById<TextView>(Resource.Id.t_ministry);
            t_title = itemView.FindViewById<TextView>(Resource.Id.t_event_title);
            t_detail = itemView.FindViewById<TextView>(Resource.Id.t_event_detail);

            t_temp_1 = itemView.FindViewById<TextView>(Resource.Id.t_temp_1);
            t_temp_2 = itemView.FindViewById<TextView>(Resource.Id.t_temp_2);
            t_temp_3 = itemView.FindViewById<TextView>(Resource.Id.t_temp_3);

            t_temp_stat_1 = itemView.FindViewById<TextView>(Resource.Id.t_temp_stat_1);
            t_temp_stat_2 = itemView.FindViewById<TextView>(Resource.Id.t_temp_stat_2);

            t_timestamp = itemView.FindViewById<TextView>(Resource.Id.t_timestamp);

			i_temp_1 = itemView.FindViewById<ImageView>(Resource.Id.i_temp_1);
			i_temp_2 = itemView.FindViewById<ImageView>(Resource.Id.i_temp_2);
			i_temp_3 = itemView.FindViewById<ImageView>(Resource.Id.i_temp_3);

			i_temp_arrow_1 = itemView.FindViewById<ImageView>(Resource.Id.i_temp_arrow_1);
			i_temp_arrow_2 = itemView.FindViewById<ImageView>(Resource.Id.i_temp_arrow_2);
			i_temp_arrow_3 = itemView.FindViewById<ImageView>(Resource.Id.i_temp_arrow_3);

			i_temp_stat_1 = itemView.FindViewById<ImageView>(Resource.Id.i_temp_stat_1);
            i_temp_stat_2 = itemView.FindViewById<ImageView>(Resource.Id.i_temp_stat_2);

            v_bg = itemView.FindViewById<View>(Resource.Id.v_event_bg);
        }
    }
}
