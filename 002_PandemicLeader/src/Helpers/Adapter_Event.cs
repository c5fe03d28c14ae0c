/*
 * Renders game events as cards that show the ministry, title, detail and time stamp, up to three
 * resource changes and up to two stat changes, with a background chosen by ministry.
 * OnBindViewHolder fills slot i only when the item's value list has more than i entries and hides
 * the rest, handing each slot to Update or Hide. Get_Arrow picks each stat's arrow from the sign
 * of its value. Stat names come from the Impact_Factor string array through the stored context. A
 * RealmClosedException thrown while reading the item ends the bind quietly.
 */
using System;
using System.Collections.Generic;

using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;

using AndroidX.RecyclerView.Widget;

using static Pandemic_Leader.Helpers.Game;
using static Pandemic_Leader.Activities.Function_Domain;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Event : RecyclerView.Adapter
    {
        /////////////////////////////////////////////////////////////////////

        List<Event> items;

        /// <summary>
        /// Used only to read string arrays from resources while binding.
        /// </summary>
        Context context;

        /////////////////////////////////////////////////////////////////////

        public Adapter_Event(List<Event> data, Context _context)
        {
            items = data;
            context = _context;
        }

        /////////////////////////////////////////////////////////////////////

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;
            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_event, parent, false);
            // Event cards have no click handling, so the holder takes only the view.
            Adapter_EventViewHolder vh = new Adapter_EventViewHolder(itemView);
            return vh;
        }

        /////////////////////////////////////////////////////////////////////

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            Game.Event item = items[position];
            Adapter_EventViewHolder hold = viewHolder as Adapter_EventViewHolder;

            // If the item's Realm has been closed, reading a property throws and the rest of this
            // bind is skipped, so a recycled card can keep text and images from its previous item.
            try
            {
                hold.t_ministry.Text = item.Ministry_Name; 
                hold.t_title.Text = item.Title;
                hold.t_detail.Text = item.Detail;
                hold.t_timestamp.Text = item.TimeStamp;

				// The loop with a switch walks the three resource slots one by one; case i fills
				// slot i + 1 from Impact_Value[i].
				for (int i = 0; i < 3; i++)
				{
					switch (i)
					{
						case 0:
							if (item.Impact_Value.Count > i)
							{
								// The value is shown without its sign, and the sign sets colour
								// and arrow: -5 shows 5 in orange-red with a down arrow, and 0
								// counts as a gain. Impact_Type needs an entry for each index of
								// Impact_Value, and each type must index event_impact_image.
								Update(true, Math.Abs(item.Impact_Value[i]).ToString(), hold.t_temp_1, hold.i_temp_1, hold.i_temp_arrow_1, Data_Event.event_impact_image[item.Impact_Type[i]], (item.Impact_Value[i] > -1));
							}
							else
							{
								// With fewer than i + 1 impacts the slot is hidden, so a recycled
								// card does not show an older value.
								Hide(true, hold.t_temp_1, hold.i_temp_1, hold.i_temp_arrow_1);
							}
							break;
						case 1:
							if (item.Impact_Value.Count > i)
							{
								Update(true, Math.Abs(item.Impact_Value[i]).ToString(), hold.t_temp_2, hold.i_temp_2, hold.i_temp_arrow_2, Data_Event.event_impact_image[item.Impact_Type[i]], (item.Impact_Value[i] > -1));
							}
							else
							{
								Hide(true, hold.t_temp_2, hold.i_temp_2, hold.i_temp_arrow_2);
							}
							break;
						case 2:
							if (item.Impact_Value.Count > i)
							{
								Update(true, Math.Abs(item.Impact_Value[i]).ToString(), hold.t_temp_3, hold.i_temp_3, hold.i_temp_arrow_3, Data_Event.event_impact_image[item.Impact_Type[i]], (item.Impact_Value[i] > -1));
							}
							else
							{
                                Hide(true, hold.t_temp_3, hold.i_temp_3, hold.i_temp_arrow_3);
							}
							break;
					}
				}

                // Same pattern for the two stat slots, using Impact_Stat_Value and
                // Impact_Stat_Type.
                for (int i = 0; i < 2; i++)
                {
                    switch(i)
                    {
                    	case 0:
                            if (item.Impact_Stat_Value.Count > i)
                            {
                                // Passing false makes Update skip text colour and the arrow view;
                                // the stat's name goes in the text, and the up or down arrow
                                // becomes the icon, tinted below.
                                Update(false, context.Resources.GetStringArray(Resource.Array.Impact_Factor)[item.Impact_Stat_Type[i]], hold.t_temp_stat_1, hold.i_temp_stat_1, null, Get_Arrow(item.Impact_Stat_Value[i]), false);

                                // The colour shows whether the change is good. Rule_of_Law is
                                // always white. For Corruption, Unemployment and Poverty a rise is
                                // bad, so it is red and a fall is blue; for the rest a fall is red.
                                switch (item.Impact_Stat_Type[i])
                                {
                                    case (int)Stat_Type.Rule_of_Law:
                                        hold.i_temp_stat_1.SetColorFilter(Color.White);
                                        break;
                                    case (int)Stat_Type.Corruption:
                                    case (int)Stat_Type.Unemployment:
                                    case (int)Stat_Type.Poverty:
                                        // A change of 0 is not below zero, so for these stats it
                                        // gets an up arrow tinted red; in the default branch 0 is
                                        // tinted blue.
                                        if (item.Impact_Stat_Value[i] < 0)
                                        {
                                            hold.i_temp_stat_1.SetColorFilter(Color.Blue);
                                        }
                                        else
                                        {
                                            hold.i_temp_stat_1.SetColorFilter(Color.Red);
                                        }
                                        break;
                                    default:
                                        if (item.Impact_Stat_Value[i] < 0)
										{
											hold.i_temp_stat_1.SetColorFilter(Color.Red);
										}
										else
										{
											hold.i_temp_stat_1.SetColorFilter(Color.Blue);
										}
                                        break;
                                }
                            }
                            else
                            {
                                Hide(false, hold.t_temp_stat_1, hold.i_temp_stat_1, null);
                            }
                    		break;
                    	case 1:
                            if (item.Impact_Stat_Value.Count > i)
							{
                                // Same as the first stat slot but for the second entry and the
                                // second icon.
                                Update(false, context.Resources.GetStringArray(Resource.Array.Impact_Factor)[item.Impact_Stat_Type[i]], hold.t_temp_stat_2, hold.i_temp_stat_2, null, Get_Arrow(item.Impact_Stat_Value[i]), false);

                                switch (item.Impact_Stat_Type[i])
                                {
                                    case (int)Stat_Type.Rule_of_Law:
										hold.i_temp_stat_2.SetColorFilter(Color.White);
										break;
									case (int)Stat_Type.Corruption:
									case (int)Stat_Type.Unemployment:
									case (int)Stat_Type.Poverty:
										if (item.Impact_Stat_Value[i] < 0)
										{
											hold.i_temp_stat_2.SetColorFilter(Color.Blue);
										}
										else
										{
											hold.i_temp_stat_2.SetColorFilter(Color.Red);
										}
										break;
									default:
										if (item.Impact_Stat_Value[i] < 0)
										{
											hold.i_temp_stat_2.SetColorFilter(Color.Red);
										}
										else
										{
											hold.i_temp_stat_2.SetColorFilter(Color.Blue);
										}
										break;
								}
							}
							else
							{
                                Hide(false, hold.t_temp_stat_2, hold.i_temp_stat_2, null);
							}
                    		break;
                    }
                }

                // Only the News, Supply, Treasury, World Health, Citizens and Opposition ministries
                // get their own backgrounds, with Supply and Treasury sharing one. Every other value
                // uses the default.
                if (item.Ministry == MINISTRY_NEWS)
                {
					hold.v_bg.SetBackgroundResource(Resource.Drawable.bg_min_1);
                }
                else if (item.Ministry == MINISTRY_WORLD_HEALTH)
                {
					hold.v_bg.SetBackgroundResource(Resource.Drawable.bg_min_2);
				}
                else if (item.Ministry == MINISTRY_CITIZENS)
                {
					hold.v_bg.SetBackgroundResource(Resource.Drawable.bg_min_3);
				}
                else if (item.Ministry == MINISTRY_OPPOSITION)
                {
					hold.v_bg.SetBackgroundResource(Resource.Drawable.bg_min_4);
				}
                else if (item.Ministry == MINISTRY_SUPPLY || item.Ministry == MINISTRY_TREASURY)
                {
                    hold.v_bg.SetBackgroundResource(Resource.Drawable.bg_min_5);
                }
                else
                {
                    hold.v_bg.SetBackgroundResource(Resource.Drawable.bg_mission);
                }
			}
			catch (Realms.Exceptions.RealmClosedException)
			{

			}
        }

		/// <summary>
		/// is_resource true means a resource slot with a coloured value and an arrow. is_resource
		/// false means a stat slot, whose arrow is the image itself, so i_arrow may be null and
		/// is_gain is ignored.
		/// </summary>
		private void Update(bool is_resource, string value, TextView t_v, ImageView i_v, ImageView i_arrow, int image,  bool is_gain)
        {
			// Both views are made Visible first because Hide may have set them Invisible or Gone
			// on this recycled holder.
			t_v.Visibility = ViewStates.Visible;
			i_v.Visibility = ViewStates.Visible;

			t_v.Text = value;
			// image is a drawable resource id.
			i_v.SetImageResource(image);

			// Only resource slots set a text colour; stat text keeps whatever colour the layout
			// gave it.
			if (is_resource == true)
			{
                i_arrow.Visibility = ViewStates.Visible;

				if (is_gain == true)
				{
					t_v.SetTextColor(Color.LawnGreen);
					i_arrow.SetImageResource(Resource.Drawable.button_up);
				}
				else
				{
					t_v.SetTextColor(Color.OrangeRed);
					i_arrow.SetImageResource(Resource.Drawable.button_down);
				}
			}
		}

		/// <summary>
		/// The text is Invisible to keep the row's spacing, while the icons are Gone. i_arrow is
		/// only touched when is_resource is true, so it may be null otherwise.
		/// </summary>
		private void Hide(bool is_resource, TextView t_v, ImageView i_v, ImageView i_arrow)
        {
			t_v.Visibility = ViewStates.Invisible;
			i_v.Visibility = ViewStates.Gone;

			if (is_resource == true)
			{
                i_arrow.Visibility = ViewStates.Gone;
			}
		}

        private int Get_Arrow(int value)
        {
            // Zero counts as a rise and gets the up arrow.
            if (value < 0)
            {
                return Resource.Drawable.button_down;
            }
            else
            {
                return Resource.Drawable.button_up;
            }
        }

        /////////////////////////////////////////////////////////////////////

        public override int ItemCount
        {
            get
            {
                return items.Count;
            }
        }
    }
}
