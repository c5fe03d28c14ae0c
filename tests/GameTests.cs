/*
 * Plays the game screen through its widgets as a user would. Each test starts a game
 * (TestGame.Play, or TestGame.Start with the tutorial showing) and taps views by their resource
 * names through Host. Where a state is hard to reach by play, it writes the game's Realm data
 * directly. It then checks both the screen text and the stored data. The in-game clock in
 * t_datetime is the main probe: waits are bounded and pass once the clock or a view changes, so
 * timing checks rest on real elapsed time. Write pumps the main loop after each change, so work
 * posted in response runs before the next assertion.
 */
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
	/// <summary>
	/// Null when the view is missing or is not a TextView, so the assertion fails by comparison
	/// instead of throwing here.
	/// </summary>
	static string Text(string id) => (Host.Find(id) as TextView)?.Text;

	static bool Shown(string id) => TestGame.Shown(id);

	/// <summary>
	/// Parses exactly "MMM dd, yyyy HH:mm"; the invariant culture keeps the month abbreviations
	/// English whatever the machine's locale.
	/// </summary>
	static DateTime Clock() => DateTime.ParseExact(Text("t_datetime"), "MMM dd, yyyy HH:mm", CultureInfo.InvariantCulture);

	/// <summary>
	/// The first Parameter record carries the counters and settings the tests read and change.
	/// </summary>
	static Parameter Parameters(GameActivity game) => game.Get_Realm().All<Parameter>().First();

	/// <summary>
	/// The change runs inside a Realm write transaction, and the loop is then pumped so posted
	/// reactions run before the test goes on.
	/// </summary>
	static void Write(GameActivity game, Action<Realm> change)
	{
		var realm = game.Get_Realm();
		realm.Write(() => change(realm));
		MainLoop.RunUntilIdle();
	}

	[Fact]
	public void G1_Play_EachTickAdvancesTheClockAndEventsArrive()
	{
		var game = TestGame.Play();
		var start = Clock();
		// A tick moves the clock ten minutes; the test waits for the first change and checks it
		// was exactly one tick.
		Assert.True(Host.WaitUntil(() => Clock() != start, 8));
		Assert.Equal(start.AddMinutes(10), Clock());

		TestGame.Next_Day();
		Assert.True(Host.WaitUntil(() => Shown("t_event"), 100));
		string title = Text("t_event");
		// The count holds every event not yet looked at (the fast-forwarded day's too, or two of one tick).
		int count = Parameters(game).Event_Counter;
		Assert.Equal(count.ToString(), Text("t_count_events"));
		Host.Tap("b_updates");
		// Rows are read by index up to the count; the popped-up title must be among them, since
		// several events may be pending.
		Assert.Contains(title, Enumerable.Range(0, count).Select(i => (Host.Row("recycler_event", i, "t_event_title") as TextView)?.Text));
	}

	[Fact]
	public void G2_DayEnd_ShowsTheSummaryThenTheNextDayStartsAt9()
	{
		var game = TestGame.Play();
		// Fast-forward runs to the day's end at 19:00, where the summary and its next-day button
		// appear.
		Host.Tap("b_fast_fwd");
		Assert.True(Host.WaitUntil(() => Shown("b_nextday"), 10));
		Assert.Equal(new DateTime(2021, 1, 1, 19, 0, 0), Clock());
		Assert.Equal("001", Text("t_day"));
		Assert.Equal("00", Text("t_decisions"));
		// A day with no decisions shows a support change of (-5).
		Assert.Equal("(-5)", Text("t_decision_support"));
		// Average support is truncated to an int and shown as two digits: 47.8 shows as "47", 5.2
		// as "05".
		Assert.Equal(((int)game.Get_Realm().All<Ministry>().Average(m => m.Support)).ToString("D2"), Text("t_avgsupport"));

		// The next day starts at 09:00 and its first tick runs at once.
		Host.Tap("b_nextday");
		Assert.False(Shown("b_nextday"));
		// 09:10, not 09:00: the first tick has run by the time the tap returns, so
		// Interval_Counter is 1, while Decision_Counter was cleared for the new day.
		Assert.Equal(new DateTime(2021, 1, 2, 9, 10, 0), Clock());
		Assert.Equal(1, Parameters(game).Interval_Counter);
		Assert.Equal(0, Parameters(game).Decision_Counter);
		Assert.True(Host.WaitUntil(() => Clock() == new DateTime(2021, 1, 2, 9, 20, 0), 8));
	}

	[Fact]
	public void G3_FastForward_RunsTheRestOfTheDayWithoutPopups()
	{
		var game = TestGame.Play();
		TestGame.Next_Day();
		Host.Tap("b_fast_fwd");
		Assert.True(Host.WaitUntil(() => Clock().Hour == 19, 8));
		// Events still accrue during fast-forward, but none pops up on t_event.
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
		// Joining counts the meeting and sets the ministry's Meeting back to 0.
		Assert.Equal(1, Parameters(game).Meeting_Counter);
		Assert.Equal(0, game.Get_Realm().All<Ministry>().ToList()[3].Meeting);
	}

	[Fact]
	public void G6_BonusMarker_RewardedAdGrantsTheBonus_WithoutMarkerAdIsUnavailable()
	{
		var game = TestGame.Play();
		// Bonus_Indicator shows the marker; one ad tap grants exactly one bonus and hides it.
		Write(game, r => r.All<Parameter>().First().Bonus_Indicator = true);
		Assert.True(Shown("i_marker_bonus"));
		Host.Tap("b_ad");
		Assert.Equal(1, Parameters(game).Bonus_Counter);
		Assert.False(Shown("i_marker_bonus"));

		// With the marker gone the ad is refused: the banner shows ad_unavailable and the counter
		// stays at 1.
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
		// Opening the event drawer resets Event_Counter to 0 and hides the badge; a second tap on
		// the same button closes it.
		Assert.Equal(0, Parameters(game).Event_Counter);
		Assert.False(Shown("t_count_events"));
		Host.Tap("b_updates");
		Assert.False(Shown("recycler_event"));

		Host.Tap("b_factory");
		Assert.True(Shown("recycler_resources"));
		// The resources drawer lists exactly four rows: index 3 exists, index 4 does not.
		Assert.NotNull(Host.Row("recycler_resources", 3));
		Assert.Null(Host.Row("recycler_resources", 4));
	}

	[Fact]
	public void G13_CounterElectionObjectives_ShowTheGamesFigures()
	{
		var game = TestGame.Play();
		Host.TapRow("recycler_ministry", 3, "i_adapter_ministry");
		Host.TapRow("rv_decision", 0);
		Host.Tap("b_event_approve");
		Host.Tap("ministry_cancel");
		// The tuple sets chance 70 and votes 3 to 2 in one transaction.
		Write(game, r =>
		{
			var p = r.All<Parameter>().First();
			(p.Variable_Chance, p.Vote_Party, p.Vote_Opposition) = (70, 3, 2);
		});

		Host.Tap("b_dashboard");
		Assert.Null(Host.Find("t_count_1").Background);
		Assert.NotNull(Host.Find("t_count_2").Background);
		// The chance bar shows Variable_Chance as its progress.
		Assert.Equal(70, Host.Find<SeekBar>("sb_chance").Progress);
		Host.Tap("b_counter_close");

		Host.Tap("b_election");
		Assert.Equal("3", Text("textView_election_incumbent"));
		Assert.Equal("2", Text("textView_election_opposition"));
		// 3 + 2 = 5 votes of 450 is 1.1%, expected as "1% ".
		Assert.StartsWith("1% ", Text("textView_election_progress"));
		Host.Tap("button_election_close");

		Host.Tap("b_objectives");
		var objectives = game.Get_Realm().All<Objective>().ToList();
		// The drawer's first row shows the first stored objective's title, and a row exists for
		// the last objective too.
		Assert.Equal(objectives[0].Title, (Host.Row("recycler_objectives", 0, "t_adapter_objective_title") as TextView)?.Text);
		Assert.NotNull(Host.Row("recycler_objectives", objectives.Count - 1));
	}

	[Fact]
	public void G14_Settings_PausesTogglesAndResigns_TheGameIsKeptForLoad()
	{
		var game = TestGame.Play();
		Host.Tap("b_settings");
		var paused = Clock();
		// Settings pauses the game: the clock does not move through a 1.5 s wait.
		Host.Wait(1.5);
		Assert.Equal(paused, Clock());

		Host.Tap("i_music");
		Assert.Empty(Device.Services);
		// One tap leaves the speed label at 1X, and the spacing of the next ticks is then
		// measured.
		Host.Tap("l_speed");
		Assert.Equal("1X", Text("l_speed"));
		Host.Tap("b_cancel");
		Assert.True(Host.WaitUntil(() => Clock() != paused, 8));
		long first = MainLoop.Now;
		var next = Clock();
		Assert.True(Host.WaitUntil(() => Clock() != next, 8));
		// At 1X, two ticks are expected 1.8 to 4 s apart by the loop's clock.
		Assert.InRange(MainLoop.Now - first, 1800, 4000);

		Host.Tap("b_settings");
		Host.Tap("b_resign");
		Host.Tap("b_confirm");
		Assert.IsType<MainActivity>(Host.Top);
		// Resigning returns to the menu with Load enabled, so the game is kept.
		Assert.True(Host.Find("b_load").Enabled);
	}

	[Fact]
	public void The_Day_Summary_Holds_The_Day_Through_Settings_And_A_Reload()
	{
		TestGame.Play();
		Host.Tap("b_fast_fwd");
		Assert.True(Host.WaitUntil(() => Shown("b_nextday"), 10));
		Host.Tap("b_settings");
		Host.Tap("b_cancel");
		// Closing settings at the day summary must not restart the clock: after 2.5 s it is still
		// day 001 at 19:00.
		Host.Wait(2.5);
		Assert.Equal("001", Text("t_day"));
		Assert.Equal(new DateTime(2021, 1, 1, 19, 0, 0), Clock());

		// Restarting the app on the same data folder and loading brings back the same summary.
		TestApp.Start(AppData.Folder);
		Host.Tap("b_load");
		Assert.True(Host.WaitUntil(() => Shown("b_nextday"), 10));
		Assert.Equal("001", Text("t_day"));
		Assert.Equal(new DateTime(2021, 1, 1, 19, 0, 0), Clock());
	}

	[Fact]
	public void G15_Tutorial_StepsAdvanceWhereTheCodeSays_GatesLiftWhenDone()
	{
		var game = TestGame.Start();
		var steps = game.Get_Base_Realm().All<Tutorial>().ToList();
		Assert.Equal(steps[0].Detail, Text("t_tutorial"));
		var clock = Clock();
		Host.Tap("b_fast_fwd");
		// While the tutorial shows, fast-forward does nothing: the clock is unchanged after 1.5 s.
		Host.Wait(1.5);
		Assert.Equal(clock, Clock());

		for (int i = 0; i < 5; i++) Host.Tap("b_guide");
		Assert.Equal(steps[5].Detail, Text("t_tutorial"));
		// At step 5 only ministry 3 opens; ministry 0's tap leaves its screen shut, and opening
		// ministry 3 moves to step 6.
		Host.TapRow("recycler_ministry", 0, "i_adapter_ministry");
		Assert.False(Shown("t_ministry_name"));
		Host.TapRow("recycler_ministry", 3, "i_adapter_ministry");
		Assert.True(Shown("t_ministry_name"));
		Assert.Equal(steps[6].Detail, Text("t_tutorial"));

		TestGame.Finish_Tutorial();
		// Finishing marks every step Shown and lifts the gate, so fast-forward now reaches 19:00.
		Assert.True(steps.All(t => t.Shown));
		Host.Tap("b_fast_fwd");
		Assert.True(Host.WaitUntil(() => Clock().Hour == 19, 8));
	}

	[Fact]
	public void G16_GameWon_ResultScoreAndRank_HighScoreKept_GameDeleted_BackToMenu()
	{
		var game = TestGame.Play();
		TestGame.Next_Day();
		// The achievement lives in the base Realm, which outlasts the game file whose deletion is
		// checked below.
		var vaccination = game.Get_Base_Realm().All<Achievement>().First(a => a.Type == 11);
		game.Get_Base_Realm().Write(() => vaccination.State = 2);
		Write(game, r =>
		{
			// Day 90, Removed 11 and three quarters of the first country vaccinated make the day's
			// end a win.
			r.All<Parameter>().First().Day_Counter = 90;
			r.All<Pandemic>().First().Removed = 11;
			r.All<Pandemic>().First().Vaccinated = r.All<Country>().First().Population * 3 / 4;
		});
		Host.Tap("b_fast_fwd");
		Assert.True(Host.WaitUntil(() => Shown("b_leaderboard"), 6));
		Assert.Equal(game.Resources.GetStringArray(Resource.Array.results)[0], Text("t_h_result"));
		Assert.NotEqual("F", Text("t_rank"));
		var score = Text("t_total_score");
		var high = game.Get_Base_Realm().All<HighScore>().Single();
		Assert.Equal(score, high.Score.ToString());
		Assert.True(vaccination.IsComplete);
		// The game's own Realm file is deleted once the game ends.
		Assert.False(System.IO.File.Exists(new RealmConfiguration("game.realm").DatabasePath));

		Host.Tap("b_leaderboard");
		var menu = Assert.IsType<MainActivity>(Host.Top);
		// The menu is started with State 1 and the score as extras; Load is disabled because no
		// game is left.
		Assert.Equal(1, menu.Intent.GetIntExtra("State", -1));
		Assert.Equal(score, menu.Intent.GetIntExtra("Score", 0).ToString());
		Assert.False(Host.Find("b_load").Enabled);
	}

	// ---- The rules and error paths the jobs rest on ----

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void GameLost_ShowsItsReasonScoreZeroAndRankF_StoresTheLoss(int type)
	{
		var game = TestGame.Play();
		TestGame.Next_Day();
		Write(game, r =>
		{
			var p = r.All<Parameter>().First();
			var pandemic = r.All<Pandemic>().First();
			pandemic.Removed = 11;
			// 1: the mandatory objective's deadline (day 150) has passed with cases still active;
			// 2: the support roll always fails; 3: the opposition has its 225 votes.
			if (type == 1) { p.Day_Counter = 151; pandemic.Active_Infected[pandemic.Active_Infected.Count - 1] = 1000; }
			if (type == 2) p.Variable_Chance = -1;
			if (type == 3) p.Vote_Opposition = 225;
		});
		// Fast-forward to the day's end, where the loss is decided.
		Host.Tap("b_fast_fwd");
		Assert.True(Host.WaitUntil(() => Shown("b_leaderboard"), 6));
		Assert.Equal(game.Resources.GetStringArray(Resource.Array.results)[1], Text("t_h_result"));
		// The reason string is picked by the same index as the loss type.
		Assert.Equal(game.Resources.GetStringArray(Resource.Array.reasons)[type], Text("t_d_result"));
		Assert.Equal("0", Text("t_total_score"));
		Assert.Equal("F", Text("t_rank"));
		var high = game.Get_Base_Realm().All<HighScore>().Single();
		// A loss is still stored, as rank F with score 0.
		Assert.Equal(("F", 0), (high.Rank, high.Score));

		// The menu replaces the finished game, so back from it leaves the app.
		Host.Tap("b_leaderboard");
		// A loss gives State 0.
		Assert.Equal(0, Host.Top.Intent.GetIntExtra("State", -1));
		Host.Back();
		Assert.Null(Host.Top);
	}

	[Fact]
	public void Loop_PausedAndResumedWithinATick_KeepsOneLoop()
	{
		TestGame.Play();
		Host.Tap("b_settings");
		Host.Tap("b_cancel");
		// One loop ticks one to three times in 3.2 s (each tick also takes its own time); two loops tick four or more.
		var clock = Clock();
		Host.Wait(3.2);
		// With ten-minute ticks, one to three ticks give 10 to 30 minutes.
		Assert.InRange((Clock() - clock).TotalMinutes, 10, 30);
	}

	[Fact]
	public void Banner_UpdatesBackToBack_StayUpUntilTheLastHasHadItsTime()
	{
		var game = TestGame.Play();
		// With no open event, the event drawer stays shut and a banner says so.
		Host.Tap("b_updates");
		Assert.False(Shown("recycler_event"));
		Assert.Equal(game.Resources.GetString(Resource.String.events_complete), Text("t_dialog"));
		// A second banner right after the first replaces its text; it stays fully shown after 1.5
		// s and fades to 0 only after its own time.
		Host.Tap("b_ad");
		Assert.Equal(game.Resources.GetString(Resource.String.ad_unavailable), Text("t_dialog"));
		Host.Wait(1.5);
		Assert.Equal(1, Host.Find("t_dialog").Alpha);
		Assert.True(Host.WaitUntil(() => Host.Find("t_dialog").Alpha == 0, 8));
	}

	[Fact]
	public void Meeting_WithNoneCalled_JoinIsHidden()
	{
		var game = TestGame.Play();
		Host.TapRow("recycler_ministry", 2, "i_adapter_ministry");
		Host.Tap("b_meeting");
		// Ministry 2 has no meeting called, shown by the second initial status string.
		Assert.Equal(game.Resources.GetStringArray(Resource.Array.file_initial_meeting_status)[1], Text("t_parliament_status"));
		Assert.False(Shown("b_parliament_join"));
	}

	[Theory]
	[InlineData(300, 100, "337 - 113", Resource.String.election_win)]
	[InlineData(100, 300, "112 - 338", Resource.String.election_lose)]
	public void Election_ForecastCarriesTheReportedShareOverAllSeats(int party, int opposition, string projection, int label)
	{
		var game = TestGame.Play();
		Write(game, r =>
		{
			r.All<Parameter>().First().Vote_Party = party;
			r.All<Parameter>().First().Vote_Opposition = opposition;
		});
		Host.Tap("b_election");
		Assert.Contains(projection, Text("textView_election_projection"));
		Assert.EndsWith("(" + game.Resources.GetString(label) + ")", Text("textView_election_projection"));
		Assert.StartsWith("88% ", Text("textView_election_progress"));
	}

	[Fact]
	public void Settings_GuidePages0To16_AndResignCancel_CloseTheSettingsAndResume()
	{
		var game = TestGame.Play();
		var titles = game.Resources.GetStringArray(Resource.Array.guide_title);
		Host.Tap("b_settings");
		Host.Tap("b_guide");
		Assert.Equal(titles[0], Text("t_title"));
		// Pages run 0 to 16: Prev is hidden on the first page and Next on the last.
		Assert.False(Shown("b_prev"));
		for (int i = 1; i <= 16; i++) Host.Tap("b_next");
		Assert.Equal(titles[16], Text("t_title"));
		Assert.False(Shown("b_next"));
		Host.Tap("b_close");
		// Closing the guide also closes settings, and the clock runs again.
		Assert.Null(Host.Dialog);
		var clock = Clock();
		Assert.True(Host.WaitUntil(() => Clock() != clock, 8));

		Host.Tap("b_settings");
		Host.Tap("b_resign");
		Host.Tap("b_cancel");
		// Cancelling the resign prompt likewise closes settings and resumes.
		Assert.Null(Host.Dialog);
		clock = Clock();
		Assert.True(Host.WaitUntil(() => Clock() != clock, 8));
	}

	[Theory]
	[InlineData(0, 26)]
	[InlineData(3, 27)]
	public void Tutorial_Step25_MovesOnAt1850_PastStep26WithThreeDecisions(int decisions, int next)
	{
		var game = TestGame.Start();
		var steps = game.Get_Base_Realm().All<Tutorial>().ToList();
		for (int i = 0; i < 25; i++) Host.Tap("b_guide");
		Host.TapRow("recycler_ministry", 3, "i_adapter_ministry");
		for (int i = 0; i < decisions; i++)
		{
			Host.TapRow("rv_decision", 0);
			Host.Tap("b_event_approve");
		}
		Host.Tap("ministry_cancel");
		Assert.Equal(steps[25].Detail, Text("t_tutorial"));
		Write(game, r =>
		{
			// 58 ten-minute ticks from 09:00 is 18:40, so the next tick lands at 18:50. There step
			// 25 moves on: to 26 with no decisions, or past it to 27 with three.
			r.All<Parameter>().First().Interval_Counter = 58;
			r.All<Parameter>().First().DateTime = new DateTimeOffset(2021, 1, 1, 18, 40, 0, TimeSpan.Zero);
		});
		Assert.True(Host.WaitUntil(() => Clock().Minute == 50, 8));
		Assert.Equal(steps[next].Detail, Text("t_tutorial"));
	}

	[Fact]
	public void Tutorial_WhileShowing_HoldsTheBonusMarkerAndAds()
	{
		var game = TestGame.Start();
		Write(game, r => r.All<Parameter>().First().Bonus_Indicator = true);
		// While the tutorial shows, the marker stays hidden and the ad button grants nothing.
		Assert.False(Shown("i_marker_bonus"));
		Host.Tap("b_ad");
		Assert.Equal(0, Parameters(game).Bonus_Counter);

		TestGame.Finish_Tutorial();
		Assert.True(Host.WaitUntil(() => Shown("i_marker_bonus"), 8));
		Host.Tap("b_ad");
		Assert.Equal(1, Parameters(game).Bonus_Counter);
	}

	[Fact]
	public void Stage_FirstCases_RaiseTheInfectionStageWithItsBanner()
	{
		var game = TestGame.Play();
		TestGame.Next_Day();
		// Day 3 on: each hour runs the spread and the stage ladder.
		Write(game, r =>
		{
			// Day 3 with ten active cases in the latest entry reaches the first stage: Infection
			// becomes 1 and the first stage banner shows.
			r.All<Parameter>().First().Day_Counter = 3;
			r.All<Pandemic>().First().Active_Infected[r.All<Pandemic>().First().Active_Infected.Count - 1] = 10;
		});
		string banner = game.Resources.GetStringArray(Resource.Array.Stage_Updates)[0];
		Assert.True(Host.WaitUntil(() => Text("t_dialog") == banner, 10));
		Assert.Equal(1, game.Get_Realm().All<Stage>().First().Infection);
		// The banner fades in, holds, and fades out.
		Host.Wait(1);
		Assert.Equal(1, Host.Find("t_dialog").Alpha);
		Assert.True(Host.WaitUntil(() => Host.Find("t_dialog").Alpha == 0, 8));
	}

	[Fact]
	public void CustomGameWon_StoresNoScore_AndReturnsABareIntent()
	{
		var game = TestGame.Play();
		TestGame.Next_Day();
		Write(game, r =>
		{
			// Selection_Country -1 marks a custom game: it wins at day 90 but stores no HighScore,
			// and the menu's intent has no State, so the default -1 is read.
			r.All<Parameter>().First().Selection_Country = -1;
			r.All<Parameter>().First().Day_Counter = 90;
			r.All<Pandemic>().First().Removed = 11;
		});
		Host.Tap("b_fast_fwd");
		Assert.True(Host.WaitUntil(() => Shown("b_leaderboard"), 6));
		Assert.Equal(game.Resources.GetStringArray(Resource.Array.results)[0], Text("t_h_result"));
		Assert.Empty(game.Get_Base_Realm().All<HighScore>());
		Host.Tap("b_leaderboard");
		Assert.Equal(-1, Host.Top.Intent.GetIntExtra("State", -1));
	}

	[Fact]
	public void Decision_Research_ProgressesToItsEnd()
	{
		var game = TestGame.Play();
		// A research decision (type 3) once approved is in state 5 and moves by its chance.
		Write(game, r =>
		{
			var research = r.All<Decision>().First(d => d.Type == 3);
			(research.State, research.Progress) = (5, 99);
		});
		TestGame.Next_Day();
		var done = game.Get_Realm().All<Decision>().First(d => d.Type == 3);
		// Starting at 99, one day finishes the research: it ends in state 2 with Progress back at
		// 0.
		Assert.Equal((2, 0d), (done.State, done.Progress));
	}
}
