using System;
using System.Globalization;
using System.Linq;
using Android.Views;
using Android.Widget;
using Pandemic_Leader;
using Realms;
using StandIn;
using Tests;
using Xunit;
using static Pandemic_Leader.Helpers.Game;

/// <summary>The game screen (GameActivity) and its in-game dialogs, driven from the menu as a user plays.</summary>
public class GameTests
{
	static string Text(string id) => (Host.Find(id) as TextView)?.Text;

	static bool Shown(string id) => TestGame.Shown(id);

	static DateTime Clock() => DateTime.ParseExact(Text("t_datetime"), "MMM dd, yyyy HH:mm", CultureInfo.InvariantCulture);

	static Parameter Parameters(GameActivity game) => game.Get_Realm().All<Parameter>().First();

	static void Write(GameActivity game, Action<Realm> change)
	{
		var realm = game.Get_Realm();
		realm.Write(() => change(realm));
		MainLoop.RunUntilIdle();
	}

	[Fact]
	public void G1_Play_EachTickAdvancesTheClockAndEventsArrive()
	{
		TestGame.Play();
		var start = Clock();
		Assert.True(Host.WaitUntil(() => Clock() != start, 3));
		Assert.Equal(start.AddMinutes(10), Clock());

		TestGame.Next_Day();
		Assert.True(Host.WaitUntil(() => Shown("t_event"), 40));
		string title = Text("t_event");
		Assert.Equal("1", Text("t_count_events"));
		Host.Tap("b_updates");
		Assert.Equal(title, (Host.Row("recycler_event", 0, "t_event_title") as TextView)?.Text);
	}

	[Fact]
	public void G2_DayEnd_ShowsTheSummaryThenTheNextDayStartsAt9()
	{
		var game = TestGame.Play();
		Host.Tap("b_fast_fwd");
		Assert.True(Host.WaitUntil(() => Shown("b_nextday"), 10));
		Assert.Equal(new DateTime(2021, 1, 1, 19, 0, 0), Clock());
		Assert.Equal("001", Text("t_day"));
		Assert.Equal("00", Text("t_decisions"));
		Assert.Equal("(-5)", Text("t_decision_support"));
		Assert.Equal(((int)game.Get_Realm().All<Ministry>().Average(m => m.Support)).ToString("D2"), Text("t_avgsupport"));

		// The next day starts at 09:00 and its first tick runs at once.
		Host.Tap("b_nextday");
		Assert.False(Shown("b_nextday"));
		Assert.Equal(new DateTime(2021, 1, 2, 9, 10, 0), Clock());
		Assert.Equal(1, Parameters(game).Interval_Counter);
		Assert.Equal(0, Parameters(game).Decision_Counter);
		Assert.True(Host.WaitUntil(() => Clock() == new DateTime(2021, 1, 2, 9, 20, 0), 3));
	}

	[Fact]
	public void G3_FastForward_RunsTheRestOfTheDayWithoutPopups()
	{
		var game = TestGame.Play();
		TestGame.Next_Day();
		Host.Tap("b_fast_fwd");
		Assert.True(Host.WaitUntil(() => Clock().Hour == 19, 2));
		Assert.True(Parameters(game).Event_Counter > 0);
		Assert.False(Shown("t_event"));
	}

	[Fact]
	public void G5_MeetingJoined_ShowsTheInterstitialAndCountsTheMeeting()
	{
		var game = TestGame.Play();
		Write(game, r => r.All<Ministry>().ToList()[3].Meeting = 1);
		Host.TapRow("recycler_ministry", 3, "i_adapter_ministry");
		Host.Tap("b_meeting");
		Assert.True(Shown("b_parliament_join"));
		Host.Tap("b_parliament_join");
		Assert.Equal(1, Parameters(game).Meeting_Counter);
		Assert.Equal(0, game.Get_Realm().All<Ministry>().ToList()[3].Meeting);
	}

	[Fact]
	public void G6_BonusMarker_RewardedAdGrantsTheBonus_WithoutMarkerAdIsUnavailable()
	{
		var game = TestGame.Play();
		Write(game, r => r.All<Parameter>().First().Bonus_Indicator = true);
		Assert.True(Shown("i_marker_bonus"));
		Host.Tap("b_ad");
		Assert.Equal(1, Parameters(game).Bonus_Counter);
		Assert.False(Shown("i_marker_bonus"));

		Host.Tap("b_ad");
		Assert.Equal(game.Resources.GetString(Resource.String.ad_unavailable), Text("t_dialog"));
		Assert.Equal(1, Parameters(game).Bonus_Counter);
	}

	[Fact]
	public void G12_Drawers_EventDrawerClearsTheUnreadCount_ResourcesDrawerOpens()
	{
		var game = TestGame.Play();
		TestGame.Next_Day();
		TestGame.Next_Day();
		Assert.True(Shown("t_count_events"));
		Host.Tap("b_updates");
		Assert.True(Shown("recycler_event"));
		Assert.Equal(0, Parameters(game).Event_Counter);
		Assert.False(Shown("t_count_events"));
		Host.Tap("b_updates");
		Assert.False(Shown("recycler_event"));

		Host.Tap("b_factory");
		Assert.True(Shown("recycler_resources"));
		Assert.NotNull(Host.Row("recycler_resources", 3));
		Assert.Null(Host.Row("recycler_resources", 4));
	}

	[Fact]
	public void G13_CounterElectionObjectives_ShowTheGamesFigures()
	{
		var game = TestGame.Play();
		TestGame.Next_Day();
		var p = Parameters(game);

		Host.Tap("b_dashboard");
		Assert.NotNull(Host.Find("t_count_1").Background);
		Assert.Null(Host.Find("t_count_2").Background);
		Assert.Equal(p.Variable_Chance, Host.Find<SeekBar>("sb_chance").Progress);
		Host.Tap("b_counter_close");

		Host.Tap("b_election");
		Assert.Equal(p.Vote_Party.ToString(), Text("textView_election_incumbent"));
		Assert.Equal(p.Vote_Opposition.ToString(), Text("textView_election_opposition"));
		Assert.StartsWith("1% ", Text("textView_election_progress"));
		Host.Tap("button_election_close");

		Host.Tap("b_objectives");
		var objectives = game.Get_Realm().All<Objective>().ToList();
		Assert.Equal(objectives[0].Title, (Host.Row("recycler_objectives", 0, "t_adapter_objective_title") as TextView)?.Text);
		Assert.NotNull(Host.Row("recycler_objectives", objectives.Count - 1));
	}

	[Fact]
	public void G14_Settings_PausesTogglesAndResigns_TheGameIsKeptForLoad()
	{
		var game = TestGame.Play();
		Host.Tap("b_settings");
		var paused = Clock();
		Host.Wait(1.5);
		Assert.Equal(paused, Clock());

		Host.Tap("i_music");
		Assert.Empty(Device.Services);
		Host.Tap("l_speed");
		Assert.Equal("1X", Text("l_speed"));
		Host.Tap("b_cancel");
		Assert.True(Host.WaitUntil(() => Clock() != paused, 2));
		long first = MainLoop.Now;
		var next = Clock();
		Assert.True(Host.WaitUntil(() => Clock() != next, 3));
		Assert.InRange(MainLoop.Now - first, 1800, 2400);

		Host.Tap("b_settings");
		Host.Tap("b_resign");
		Host.Tap("b_confirm");
		Assert.IsType<MainActivity>(Host.Top);
		Assert.True(Host.Find("b_load").Enabled);
	}

	[Fact]
	public void G15_Tutorial_StepsAdvanceWhereTheCodeSays_GatesLiftWhenDone()
	{
		var game = TestGame.Start();
		var steps = game.Get_Base_Realm().All<Tutorial>().ToList();
		Assert.Equal(steps[0].Detail, Text("t_tutorial"));
		var clock = Clock();
		Host.Tap("b_fast_fwd");
		Host.Wait(1.5);
		Assert.Equal(clock, Clock());

		for (int i = 0; i < 5; i++) Host.Tap("b_guide");
		Assert.Equal(steps[5].Detail, Text("t_tutorial"));
		Host.TapRow("recycler_ministry", 0, "i_adapter_ministry");
		Assert.False(Shown("t_ministry_name"));
		Host.TapRow("recycler_ministry", 3, "i_adapter_ministry");
		Assert.True(Shown("t_ministry_name"));
		Assert.Equal(steps[6].Detail, Text("t_tutorial"));

		TestGame.Finish_Tutorial();
		Assert.True(steps.All(t => t.Shown));
		Host.Tap("b_fast_fwd");
		Assert.True(Host.WaitUntil(() => Clock().Hour == 19, 2));
	}

	[Fact]
	public void G16_GameWon_ResultScoreAndRank_HighScoreKept_GameDeleted_BackToMenu()
	{
		var game = TestGame.Play();
		TestGame.Next_Day();
		Write(game, r =>
		{
			r.All<Parameter>().First().Day_Counter = 90;
			r.All<Pandemic>().First().Removed = 11;
		});
		Host.Tap("b_fast_fwd");
		Assert.True(Host.WaitUntil(() => Shown("b_leaderboard"), 6));
		Assert.Equal(game.Resources.GetStringArray(Resource.Array.results)[0], Text("t_h_result"));
		Assert.NotEqual("F", Text("t_rank"));
		var score = Text("t_total_score");
		var high = game.Get_Base_Realm().All<HighScore>().Single();
		Assert.Equal(score, high.Score.ToString());
		Assert.False(System.IO.File.Exists(new RealmConfiguration("game.realm").DatabasePath));

		Host.Tap("b_leaderboard");
		var menu = Assert.IsType<MainActivity>(Host.Top);
		Assert.Equal(1, menu.Intent.GetIntExtra("State", -1));
		Assert.Equal(score, menu.Intent.GetIntExtra("Score", 0).ToString());
		Assert.False(Host.Find("b_load").Enabled);
	}
}
