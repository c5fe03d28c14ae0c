using System;
using System.Linq;
using Android.Widget;
using Pandemic_Leader;
using Realms;
using StandIn;
using Xunit;
using static Pandemic_Leader.Helpers.Game;
using static Tests.TestGame;

/// <summary>The game's panels and screens (issue 13), opened from the game screen as a user would.</summary>
public class FragmentTests
{
	/// <summary>
	/// Reads the realm of whichever screen is on top, so it only works while the game screen is the
	/// top activity; the cast throws otherwise.
	/// </summary>
	static Realm Realm => ((GameActivity)Host.Top).Get_Realm();

	/// <summary>
	/// Null when the view is absent, so comparing it with a string fails the assertion instead of
	/// throwing.
	/// </summary>
	static string Text(string id) => Host.Find<TextView>(id)?.Text;

	/// <summary>
	/// Null both when the row is missing and when the view is not a TextView.
	/// </summary>
	static string Row_Text(string list, int row, string id) => (Host.Row(list, row, id) as TextView)?.Text;

	/// <summary>A change made in the game's data, as the game loop would make it; its notifications follow.</summary>
	static void Change(Action change)
	{
		// Realm notifications reach the views through the main loop, so the loop is drained before
		// anything is asserted; without that the screens would still show the old values.
		Realm.Write(change);
		MainLoop.RunUntilIdle();
	}

	[Fact]
	public void G4_A_decision_is_approved_in_its_ministry_and_the_loop_completes_it()
	{
		Play();
		Assert.True(Host.TapRow("recycler_ministry", 7, "i_adapter_ministry"));
		Assert.Equal("Cabinet Office", Text("t_ministry_name"));
		Assert.Equal("Daily briefing", Row_Text("rv_decision", 0, "t_adapter_decision_title"));

		Assert.True(Host.TapRow("rv_decision", 0));
		Assert.Equal("Daily briefing", Text("tv_event_title"));
		Assert.True(Host.Tap("b_event_approve"));

		Assert.Null(Host.Find("tv_event_title"));
		// Starting cash is 1,500 B, and the briefing costs 15 B: 1,500 - 15 = 1,485.
		Assert.Equal("1,485 B", Text("t_finance"));
		Assert.Equal("1", Text("t_decision_count"));
		Assert.Equal("98 %", Text("t_support"));
		// An approved decision leaves the pending list at once.
		Assert.Null(Host.Row("rv_decision", 0));
		Assert.True(Host.Tap("b_status"));
		Assert.Equal("Daily briefing", Row_Text("rv_status", 0, "t_adapter_decision_title"));

		// A repeating decision comes back to the pending list once done.
		var briefing = Realm.All<Decision>().First(d => d.Title == "Daily briefing");
		// 4 is the state after approval; 1 is the pending state it must return to.
		Assert.Equal(4, briefing.State);
		Assert.True(Host.Tap("ministry_cancel"));
		// Stops early once the briefing is pending again, with three days at most.
		for (int day = 0; day < 3 && briefing.State != 1; day++) Next_Day();
		Assert.True(Host.TapRow("recycler_ministry", 7, "i_adapter_ministry"));
		Assert.Equal("Daily briefing", Row_Text("rv_decision", 0, "t_adapter_decision_title"));
		Assert.True(Host.Tap("b_status"));
		Assert.Null(Host.Row("rv_status", 0));
	}

	[Fact]
	public void G4_Approve_is_refused_after_three_decisions_and_when_support_workforce_or_both_cash_and_income_fall_short()
	{
		Play();
		var parameters = Realm.All<Parameter>().First();
		var country = Realm.All<Country>().First();
		var cabinet = Realm.All<Ministry>().ToList()[7];
		// Costs 15 B of cash and 1 support; needs support 25.
		var briefing = Realm.All<Decision>().First(d => d.Title == "Daily briefing");
		Assert.True(Host.TapRow("recycler_ministry", 7, "i_adapter_ministry"));

		void Refused(string message)
		{
			Assert.True(Host.TapRow("rv_decision", 0));
			Assert.True(Host.Tap("b_event_approve"));
			Assert.Equal(message, parameters.Update);
			Assert.Equal("Daily briefing", Text("tv_event_title"));
			Assert.Equal(1, briefing.State);
			Assert.True(Host.Tap("b_event_reject"));
		}

		// Each change sets up one shortfall and clears the one before, so every refusal has a
		// single cause.
		Change(() => parameters.Decision_Counter = 3);
		Refused("You have taken three decisions today.");
		Change(() => { parameters.Decision_Counter = 2; cabinet.Support = 24; });
		Refused("Decision failed: Not enough ministry support.");
		Change(() => { cabinet.Support = 50; country.WorkForce = 0; });
		Refused("Decision failed: Not enough workforce.");
		// Even with no support criterion, support equal to the 1-support cost is still refused.
		Change(() => { country.WorkForce = 10; briefing.Criteria = 0; cabinet.Support = 1; });
		Refused("Decision failed: Not enough ministry support.");
		// Cash 10 is below the 15 B cost and income is 0, so neither can cover it.
		Change(() => { cabinet.Support = 50; country.Cash = 10; country.Income = 0; });
		Refused("Decision failed: Not enough cash or income.");

		// Cash alone falling short is no refusal: the cost is paid into debt.
		Change(() => country.Income = 100);
		Assert.True(Host.TapRow("rv_decision", 0));
		Assert.True(Host.Tap("b_event_approve"));
		Assert.Equal(4, briefing.State);
		// 10 - 15 = -5; the approval goes through with cash below zero.
		Assert.Equal(-5, country.Cash);
		// 50 - 1 = 49, and the counter goes from 2 to 3.
		Assert.Equal(49, cabinet.Support);
		Assert.Equal(3, parameters.Decision_Counter);
	}

	[Fact]
	public void G4_Ministry_pages_stay_within_the_nine_the_status_tab_clears_the_news_and_a_called_meeting_can_be_joined()
	{
		Play();
		var ministries = Realm.All<Ministry>().ToList();
		// Set before the page opens, so the page reads them when it is built.
		Change(() => { ministries[0].Activity = 2; ministries[1].Meeting = 1; });
		Assert.True(Host.TapRow("recycler_ministry", 0, "i_adapter_ministry"));
		// The first ministry has no previous page.
		Assert.False(Shown("b_previous"));
		Assert.Equal("2", Text("t_activity"));
		Assert.True(Shown("t_activity"));
		// Past the tutorial the image shows and hides the ministry's detail.
		Assert.True(Host.Tap("i_ministry_image"));
		Assert.True(Shown("t_ministry_detail"));
		Assert.True(Host.Tap("i_ministry_image"));
		Assert.False(Shown("t_ministry_detail"));
		// A domestic decision's workforce is a cost.
		Assert.Equal("Medicine plant", Row_Text("rv_decision", 0, "t_adapter_decision_title"));
		Assert.Contains("image=i_adapter_decision_minus", Host.Describe(Host.Row("rv_decision", 0, "i_adapter_decision_r_workforce")));

		Assert.True(Host.Tap("b_status"));
		Assert.True(Shown("rv_status"));
		Assert.False(Shown("rv_decision"));
		Assert.False(Shown("t_activity"));
		// Opening the status tab resets the ministry's activity to 0 and hides its count.
		Assert.Equal(0, ministries[0].Activity);
		Assert.True(Host.Tap("b_decision"));
		Assert.False(Shown("t_activity"));

		Assert.True(Host.Tap("b_next"));
		Assert.Equal(ministries[1].Full_Name, Text("t_ministry_name"));
		Assert.True(Host.Tap("b_meeting"));
		Assert.True(Host.Tap("b_parliament_join"));
		Assert.Equal(0, ministries[1].Meeting);

		// Seven more taps reach index 8, the last of the nine; that page hides b_next.
		for (int i = 2; i <= 8; i++) Assert.True(Host.Tap("b_next"));
		Assert.Equal(ministries[8].Full_Name, Text("t_ministry_name"));
		Assert.False(Shown("b_next"));
		Assert.True(Host.Tap("b_previous"));
		Assert.Equal(ministries[7].Full_Name, Text("t_ministry_name"));
	}

	/// <summary>Opens the left panel and taps one of its buttons.</summary>
	static void Open_From_Left_Panel(string button)
	{
		Assert.True(Host.Tap("b_pandemic"));
		Assert.True(Host.Tap(button));
	}

	/// <summary>The state screen's income (the game screen has a t_income of its own).</summary>
	static string State_Income() => Host.Find("fragment_navigate").FindViewById<TextView>(Resource.Id.t_income).Text;

	[Fact]
	public void G7_A_state_picked_on_the_map_takes_an_action()
	{
		Play();
		var country = Realm.All<Country>().First();
		Open_From_Left_Panel("imagebutton_left_state");
		// Each marker's tag is its state's name, in the order of country.States.
		Assert.Equal(new[] { "Northmoor", "Eastvale", "Southport", "Westfield" }, country.States.Select(s => Host.Find(s.Name)?.Tag.ToString()));
		// The trailing space keeps this from matching a longer image name that starts the same
		// way.
		Assert.Contains("image=marker_0 ", Host.Describe(Host.Find("Eastvale")));
		Assert.Equal("Arland", Text("t_country"));

		Assert.True(Host.Tap("Eastvale"));
		Assert.Equal("Eastvale", Text("t_country"));
		Assert.Null(Host.Find("Northmoor"));
		Assert.Equal("No limits", Text("t_state_action"));
		int income = country.States[1].Income;
		Assert.Equal(income + " M", State_Income());

		Assert.True(Host.TapRow("rv_custom", 3, "i_state_action"));
		Assert.Equal("Crowd limits Eastvale", Text("textView_heading"));
		int change = int.Parse(Text("textView_income").Split(' ')[0]);
		// The divisor is a double so the quotient is rounded rather than truncated. With an income
		// of 3,000: 3,000 * 20 / 5,000 = 12, and 12 * 50 = 600.
		Assert.Equal((int)Math.Round(income * 20 / 5000d) * 50, change);
		Assert.True(Host.Tap("button_action_approve"));

		Assert.Null(Host.Dialog);
		Assert.Equal("Crowd limits", Text("t_state_action"));
		Assert.Equal((income - change) + " M", State_Income());
		// The country income starts at 12,000 M and falls by the same amount as the state's.
		Assert.Equal((12000 - change).ToString("N0") + " M", Text("t_income"));
		Assert.Equal("62%", Text("t_popularity"));
		Assert.Equal(20, Realm.All<Factor>().First().Value - 50);
	}

	[Fact]
	public void G7_State_actions_are_refused_below_one_workforce_or_popularity_and_one_for_the_whole_country_is_shared_by_its_states()
	{
		Play();
		var country = Realm.All<Country>().First();
		var pandemic = Realm.All<Pandemic>().First();
		Open_From_Left_Panel("imagebutton_left_state");
		Assert.True(Host.Tap("Eastvale"));

		// The level in force cannot be approved again.
		Assert.True(Host.TapRow("rv_custom", 0, "i_state_action"));
		// Row 0 is the level already in force, so no approve button is offered.
		Assert.False(Shown("button_action_approve"));
		Assert.True(Host.Tap("button_action_reject"));
		Assert.Null(Host.Dialog);

		// Crowd limits cost 5 workforce and 3 popularity here.
		void Refused(string message)
		{
			Assert.True(Host.TapRow("rv_custom", 3, "i_state_action"));
			Assert.True(Host.Tap("button_action_approve"));
			Assert.Equal(message, Realm.All<Parameter>().First().Update);
			Assert.Equal("No limits", Text("t_state_action"));
		}
		// Taken before the refusals to show that a refused action leaves income untouched.
		double income = country.Income;
		// Workforce equal to the cost of 5 is refused, because at least one must remain; 6 passes
		// this check.
		Change(() => country.WorkForce = 5);
		Refused("Workforce is too low for this.");
		// Popularity equal to the cost of 3 is refused in the same way.
		Change(() => { country.WorkForce = 6; country.Popularity = 3; });
		Refused("Popularity is too low for this.");
		Assert.Equal(income, country.Income);

		// Total lockdown everywhere, from the country view.
		Change(() => { country.WorkForce = 200; country.Popularity = 65; });
		Assert.True(Host.Tap("b_zoom_out"));
		Assert.Equal("Arland", Text("t_country"));
		var before = country.States.Select(s => s.Income).ToList();
		Assert.True(Host.TapRow("rv_custom", 6, "i_state_action"));
		Assert.Equal("Total lockdown Arland", Text("textView_heading"));
		int change = int.Parse(Text("textView_income").Split(' ')[0]);
		Assert.True(Host.Tap("button_action_approve"));
		// Country income falls by exactly the amount shown in the dialog.
		Assert.Equal(income - change, country.Income);
		// Each state's share is rounded to 50.
		Assert.InRange(before.Sum() - country.States.Sum(s => s.Income), change - 25 * 4, change + 25 * 4);
		// Every state switches to lockdown, and "No limits" (row 0) is off in all of them.
		Assert.All(country.States, s => Assert.True(s.Actions[6].Active && !s.Actions[0].Active));
		// Popularity goes from 65 to 41.
		Assert.Equal(41, country.Popularity);
		Assert.Equal(0, pandemic.Hidden_Transmission_Rate);
		Assert.Equal(0, pandemic.Mortality_Rate);
	}

	[Fact]
	public void G7_Markers_follow_the_states_and_a_requirement_opens_its_decision()
	{
		Play();
		var state = Realm.All<Country>().First().States[1];
		var briefing = Realm.All<Decision>().First(d => d.Title == "Daily briefing");
		Open_From_Left_Panel("imagebutton_left_state");

		Change(() =>
		{
			// Both changes go in one write, so a single notification redraws the marker.
			state.Stage_Infection = 2;
			state.Requirements.Add(new State_Requirement { Type = 0, Decision = briefing.Index, Ministry = 7, Progress = 3 });
		});
		Assert.Contains("image=marker_10 ", Host.Describe(Host.Find("Eastvale")));

		Assert.True(Host.Tap("Eastvale"));
		Assert.Equal("Local transmission", Text("t_state_infection"));
		// From Eastvale (index 1) back to Northmoor (0), then round to Westfield (3).
		Assert.True(Host.Tap("b_prev"));
		Assert.Equal("Northmoor", Text("t_country"));
		Assert.True(Host.Tap("b_prev"));
		Assert.Equal("Westfield", Text("t_country"));
		// Forward wraps from 3 to 0 and then to 1.
		Assert.True(Host.Tap("b_next"));
		Assert.True(Host.Tap("b_next"));
		Assert.Equal("Eastvale", Text("t_country"));

		// A requirement row opens the dialog of the decision it names.
		Assert.True(Host.TapRow("rv_req", 0));
		Assert.Equal("Daily briefing", Text("tv_event_title"));
	}

	[Fact]
	public void G8_The_country_profile_shows_the_starting_figures_and_follows_its_stats()
	{
		Play();
		var country = Realm.All<Country>().First();
		Open_From_Left_Panel("imagebutton_left_flag");
		Assert.Equal("Arland", Text("t_country_name"));
		// Population is shown without group separators, unlike cash and income.
		Assert.Equal("12000000", Text("t_country_pop"));
		Assert.Equal("1,500 B", Text("t_country_cash"));
		Assert.Equal("12,000 M", Text("t_country_income"));
		Assert.Equal("200", Text("t_country_workforce"));
		Assert.Equal("60", Text("t_country_support"));
		Assert.Contains("image=flag_0", Host.Describe(Host.Find("i_country")));
		Assert.Equal("Corruption", Row_Text("rv_country", 2, "t_adapter_stat_title"));
		Assert.Equal("35", Row_Text("rv_country", 2, "t_adapter_stat_actual"));
		// The change is shown as two zero-padded digits: going from 35 to 41 shows "06".
		Assert.Equal("00", Row_Text("rv_country", 2, "t_adapter_stat_change"));
		Assert.NotNull(Host.Row("rv_country", 8));

		Change(() => country.Stats[2].Value = 41);
		Assert.Equal("41", Row_Text("rv_country", 2, "t_adapter_stat_actual"));
		Assert.Equal("06", Row_Text("rv_country", 2, "t_adapter_stat_change"));
		Assert.True(Host.Tap("b_cancel"));
		Assert.Null(Host.Find("t_country_name"));
	}

	[Fact]
	public void G9_The_disease_screen_shows_the_pandemic_and_its_factors_as_they_change()
	{
		Play();
		var pandemic = Realm.All<Pandemic>().First();
		var factors = Realm.All<Factor>().ToList();
		Open_From_Left_Panel("imagebutton_left_disease");
		Assert.Equal("Red Fever", Text("t_disease"));
		// A mortality rate of 0.01 shows as "01.0 %", with the whole part padded to two digits.
		Assert.Equal("01.0 %", Text("t_mortality"));
		Assert.False(Shown("t_detail"));
		Assert.True(Host.Tap("i_disease"));
		Assert.Equal(pandemic.Detail, Text("t_detail"));
		Assert.Equal("Restrictions", Row_Text("rv_upgrades", 0, "list_factor_title"));
		Assert.NotNull(Host.Row("rv_upgrades", 9));

		Change(() => { pandemic.Mortality_Rate = 0.025; factors[1].Transmission = 0.004; });
		Assert.Equal("02.5 %", Text("t_mortality"));
		// A factor's transmission shows ten times larger than mortality does: 0.004 reads "04.0
		// %".
		Assert.Equal("04.0 %", Row_Text("rv_upgrades", 1, "list_factor_transmission"));
		Assert.True(Host.Tap("b_cancel"));
		Assert.Null(Host.Find("t_disease"));
	}

	[Fact]
	public void G10_The_graph_plots_each_hour_and_its_check_boxes_take_series_off_and_on()
	{
		Play();
		var parameters = Realm.All<Parameter>().First();
		Open_From_Left_Panel("imagebutton_left_graph");
		var model = Host.Find<OxyPlot.Xamarin.Android.PlotView>("p_view").Model;
		string[] Titles() => model.Series.Select(s => s.Title).ToArray();
		int Points() => ((OxyPlot.Series.LineSeries)model.Series[0]).Points.Count;
		Assert.Equal(new[] { "Infected", "Recovered", "Dead" }, Titles());
		// One point per hour plus the starting point.
		Assert.Equal(parameters.Hour_Counter + 1, Points());

		Assert.True(Host.Tap("cb_dead"));
		Assert.Equal(new[] { "Infected", "Recovered" }, Titles());
		Assert.True(Host.Tap("cb_infected"));
		Assert.Equal(new[] { "Recovered" }, Titles());
		// A series ticked back on returns in its place after Recovered, not at the end.
		Assert.True(Host.Tap("cb_dead"));
		Assert.Equal(new[] { "Recovered", "Dead" }, Titles());

		int hour = parameters.Hour_Counter;
		Assert.True(Host.WaitUntil(() => Points() > hour + 1, 15));
		Assert.Equal(hour + 1, parameters.Hour_Counter);
		// X is hours divided by 10; for example, hour 5 is plotted at 0.5.
		Assert.Equal((hour + 1) / 10.0, ((OxyPlot.Series.LineSeries)model.Series[0]).Points[^1].X);
	}

	static bool Bold(string list, int row) => Host.Describe(Host.Row(list, row, "t_stage")).EndsWith(" bold");

	/// <summary>The titles of the alert rows the panel shows (a row of an alert that is off has no height).</summary>
	static string[] Alert_Rows() => Enumerable.Range(0, 18).Where(i => Host.Row("recycler_alert", i).LayoutParameters.Height != 0)
		.Select(i => Row_Text("recycler_alert", i, "t_alert_title")).ToArray();

	[Fact]
	public void G11_The_side_panels_show_the_pandemic_the_stages_and_the_alerts_that_are_on()
	{
		Play();
		Assert.True(Host.Tap("b_pandemic"));
		Assert.Equal("12000000", Text("tv_healthy"));
		Assert.Equal("0", Text("tv_infected"));
		Assert.Equal("0/M", Text("tv_vaccinated"));
		Assert.Contains("image=pandemic_0", Host.Describe(Host.Find("imagebutton_left_disease")));
		Assert.Contains("image=flag_0", Host.Describe(Host.Find("imagebutton_left_flag")));
		foreach (var (button, shows) in new[] { ("imagebutton_left_disease", "t_disease"), ("imagebutton_left_flag", "t_country_name"), ("imagebutton_left_graph", "p_view"), ("imagebutton_left_state", "map") })
		{
			Assert.True(Host.Tap(button));
			Assert.True(Shown(shows));
		}
		Assert.True(Host.Tap("b_pandemic"));
		Assert.Null(Host.Find("tv_healthy"));

		Assert.True(Host.Tap("b_stage"));
		Assert.True(Bold("recycler_right_transmission", 0));
		Assert.False(Bold("recycler_right_transmission", 1));
		Assert.True(Bold("recycler_right_action", 0));
		Assert.True(Bold("recycler_right_research", 0));

		// The alert button appears only once an alert comes on during play.
		Assert.True(Host.WaitUntil(() => Shown("b_alert"), 15));
		Assert.True(Host.Tap("b_alert"));
		Assert.Equal(Realm.All<Alert>().ToList().Where(a => a.State).Select(a => a.Title), Alert_Rows());
		Assert.NotEmpty(Alert_Rows());
		Assert.True(Host.Tap("btn_close"));
		Assert.Null(Host.Find("recycler_alert"));
	}

	[Fact]
	public void G11_The_side_panels_follow_the_pandemic_the_stage_and_the_alerts()
	{
		Play();
		var pandemic = Realm.All<Pandemic>().First();
		var stage = Realm.All<Stage>().First();
		var alerts = Realm.All<Alert>().ToList();
		Assert.True(Host.Tap("b_pandemic"));
		Change(() => { pandemic.Total_Infected = 5000; pandemic.Vaccinated = 600000; });
		Assert.Equal("5000", Text("tv_total_infected"));
		// 600,000 vaccinated out of 12,000,000 people is 50,000 per million.
		Assert.Equal("50000/M", Text("tv_vaccinated"));

		Assert.True(Host.Tap("b_stage"));
		Change(() => stage.Infection = 2);
		Assert.False(Bold("recycler_right_transmission", 0));
		Assert.True(Bold("recycler_right_transmission", 2));

		Change(() => alerts.ForEach(a => a.State = a == alerts[1]));
		Assert.True(Host.Tap("b_alert"));
		Assert.Equal(new[] { alerts[1].Title }, Alert_Rows());
		Change(() => { alerts[0].State = true; alerts[1].State = false; });
		// The open panel follows alert changes without being reopened.
		Assert.Equal(alerts.Where(a => a.State).Select(a => a.Title), Alert_Rows());
		Assert.DoesNotContain(alerts[1].Title, Alert_Rows());
	}

	[Fact]
	public void The_day_summary_shows_the_debt_band_the_day_applied()
	{
		Play();
		var country = Realm.All<Country>().First();
		var ministry = Realm.All<Ministry>().First();
		// With cash at -1,500 and no income, the day end applies the debt penalty.
		Change(() => { country.Cash = -1500; country.Income = 0; });
		int support = ministry.Support;
		Assert.True(Host.Tap("b_fast_fwd"));
		Assert.True(Host.WaitUntil(() => Shown("b_nextday"), 30));
		Assert.Equal("(-5)", Text("t_decision_support"));
		Assert.Equal("(+0)", Text("t_pop_support"));
		Assert.Equal("(-3)", Text("t_debt_support"));
		// The decision penalty (-5) and the debt penalty (-3) add up to -8.
		Assert.Equal(support - 8, ministry.Support);
	}
}
