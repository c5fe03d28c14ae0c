using System;
using System.Linq;
using Android.Widget;
using Pandemic_Leader;
using Realms;
using StandIn;
using Xunit;
using static Pandemic_Leader.Helpers.Game;

/// <summary>The game's panels and screens (issue 13), opened from the game screen as a user would.</summary>
public class FragmentTests
{
	/// <summary>A new game of the first pandemic, country and difficulty, with the tutorial stepped through.</summary>
	static GameActivity Start_Game()
	{
		Tests.TestApp.Start();
		Host.Type("et_leader_name", "Tester");
		Host.Tap("b_confirm");
		Assert.True(Host.WaitUntil(() => Host.Dialog == null, 10));
		Host.Tap("b_new");
		for (int i = 0; i < 2; i++)
		{
			Host.TapRow("recycler_selection", 0);
			Host.Tap("b_next");
		}
		Host.TapRow("recycler_selection", 0);
		Host.Tap("b_start");
		Assert.True(Host.WaitUntil(() => Host.Top is GameActivity && Host.Find("t_tutorial") != null, 10));
		while (Shown("t_tutorial")) Host.Tap("b_guide");
		return (GameActivity)Host.Top;
	}

	static Realm Realm => ((GameActivity)Host.Top).Get_Realm();

	static string Text(string id) => Host.Find<TextView>(id)?.Text;

	static bool Shown(string id) => Host.Find(id) is var view && view != null && Host.OnScreen(view);

	static string Row_Text(string list, int row, string id) => (Host.Row(list, row, id) as TextView)?.Text;

	/// <summary>A change made in the game's data, as the game loop would make it; its notifications follow.</summary>
	static void Change(Action change)
	{
		Realm.Write(change);
		MainLoop.RunUntilIdle();
	}

	/// <summary>Fast forward to the day's end, then on to the next day.</summary>
	static void Next_Day()
	{
		Assert.True(Host.Tap("b_fast_fwd"));
		Assert.True(Host.WaitUntil(() => Shown("b_nextday"), 30));
		Assert.True(Host.Tap("b_nextday"));
	}

	[Fact]
	public void G4_A_decision_is_approved_in_its_ministry_and_the_loop_completes_it()
	{
		Start_Game();
		Assert.True(Host.TapRow("recycler_ministry", 7, "i_adapter_ministry"));
		Assert.Equal("Cabinet Office", Text("t_ministry_name"));
		Assert.Equal("Daily briefing", Row_Text("rv_decision", 0, "t_adapter_decision_title"));

		Assert.True(Host.TapRow("rv_decision", 0));
		Assert.Equal("Daily briefing", Text("tv_event_title"));
		Assert.True(Host.Tap("b_event_approve"));

		Assert.Null(Host.Find("tv_event_title"));
		Assert.Equal("1,485 B", Text("t_finance"));
		Assert.Equal("1", Text("t_decision_count"));
		Assert.Equal("98 %", Text("t_support"));
		Assert.Null(Host.Row("rv_decision", 0));
		Assert.True(Host.Tap("b_status"));
		Assert.Equal("Daily briefing", Row_Text("rv_status", 0, "t_adapter_decision_title"));

		// A repeating decision comes back to the pending list once done.
		var briefing = Realm.All<Decision>().First(d => d.Title == "Daily briefing");
		Assert.Equal(4, briefing.State);
		Assert.True(Host.Tap("ministry_cancel"));
		for (int day = 0; day < 3 && briefing.State != 1; day++) Next_Day();
		Assert.True(Host.TapRow("recycler_ministry", 7, "i_adapter_ministry"));
		Assert.Equal("Daily briefing", Row_Text("rv_decision", 0, "t_adapter_decision_title"));
		Assert.True(Host.Tap("b_status"));
		Assert.Null(Host.Row("rv_status", 0));
	}

	[Fact]
	public void G4_Approve_is_refused_after_three_decisions_and_when_support_workforce_or_both_cash_and_income_fall_short()
	{
		Start_Game();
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

		Change(() => parameters.Decision_Counter = 3);
		Refused("You have taken three decisions today.");
		Change(() => { parameters.Decision_Counter = 2; cabinet.Support = 24; });
		Refused("Decision failed: Not enough ministry support.");
		Change(() => { cabinet.Support = 50; country.WorkForce = 0; });
		Refused("Decision failed: Not enough workforce.");
		Change(() => { country.WorkForce = 10; briefing.Criteria = 0; cabinet.Support = 1; });
		Refused("Decision failed: Not enough ministry support.");
		Change(() => { cabinet.Support = 50; country.Cash = 10; country.Income = 0; });
		Refused("Decision failed: Not enough cash or income.");

		// Cash alone falling short is no refusal: the cost is paid into debt.
		Change(() => country.Income = 100);
		Assert.True(Host.TapRow("rv_decision", 0));
		Assert.True(Host.Tap("b_event_approve"));
		Assert.Equal(4, briefing.State);
		Assert.Equal(-5, country.Cash);
		Assert.Equal(49, cabinet.Support);
		Assert.Equal(3, parameters.Decision_Counter);
	}

	[Fact]
	public void G4_Ministry_pages_stay_within_the_nine_the_status_tab_clears_the_news_and_a_called_meeting_can_be_joined()
	{
		Start_Game();
		var ministries = Realm.All<Ministry>().ToList();
		Change(() => { ministries[0].Activity = 2; ministries[1].Meeting = 1; });
		Assert.True(Host.TapRow("recycler_ministry", 0, "i_adapter_ministry"));
		Assert.False(Shown("b_previous"));
		Assert.Equal("2", Text("t_activity"));
		Assert.True(Shown("t_activity"));

		Assert.True(Host.Tap("b_status"));
		Assert.True(Shown("rv_status"));
		Assert.False(Shown("rv_decision"));
		Assert.False(Shown("t_activity"));
		Assert.Equal(0, ministries[0].Activity);
		Assert.True(Host.Tap("b_decision"));
		Assert.False(Shown("t_activity"));

		Assert.True(Host.Tap("b_next"));
		Assert.Equal(ministries[1].Full_Name, Text("t_ministry_name"));
		Assert.True(Host.Tap("b_meeting"));
		Assert.True(Host.Tap("b_parliament_join"));
		Assert.Equal(0, ministries[1].Meeting);

		for (int i = 2; i <= 8; i++) Assert.True(Host.Tap("b_next"));
		Assert.Equal(ministries[8].Full_Name, Text("t_ministry_name"));
		Assert.False(Shown("b_next"));
		Assert.True(Host.Tap("b_previous"));
		Assert.Equal(ministries[7].Full_Name, Text("t_ministry_name"));
	}
}
