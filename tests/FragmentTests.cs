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
}
