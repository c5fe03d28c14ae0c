/*
 * Tests drive the menu screen and its dialogs through the Host helpers, the same way a user would
 * use them. Each test starts the app on a data folder, which is either fresh or pre-seeded. Some
 * seed a server JSON file or a hand-edited realm file. The tests then tap, type and press back,
 * and assert on the widgets, the base realm, the game realm and the server file. The static
 * helpers read whichever activity is on top when they are called, so each helper only works while
 * the expected screen is showing.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Android.Content;
using Android.Widget;
using Pandemic_Leader;
using Pandemic_Leader.Helpers;
using Realms;
using StandIn;
using Xunit;
using static Pandemic_Leader.Helpers.Game;

namespace Tests
{
	/// <summary>The menu's jobs (MainActivity and its dialogs), tapped through as a user would.</summary>
	public class MenuTests
	{
		// Scores on the server: Bob and Carol in Red Fever / Arland / Easy (Bob's B rank does not count
		// for the leaderboard), Carol alone on Normal, Dave alone in Grey Cough.
		const string Scores = "{\"Scores\":{"
			+ "\"-A1\":{\"N\":\"Bob\",\"P\":0,\"C\":0,\"D\":0,\"S\":5000,\"R\":\"S\"},"
			+ "\"-A2\":{\"N\":\"Carol\",\"P\":0,\"C\":0,\"D\":0,\"S\":4000,\"R\":\"A\"},"
			+ "\"-A3\":{\"N\":\"Bob\",\"P\":0,\"C\":0,\"D\":0,\"S\":3000,\"R\":\"B\"},"
			+ "\"-A4\":{\"N\":\"Carol\",\"P\":0,\"C\":0,\"D\":1,\"S\":7000,\"R\":\"S\"},"
			+ "\"-A5\":{\"N\":\"Dave\",\"P\":1,\"C\":0,\"D\":0,\"S\":9000,\"R\":\"S\"}}}";

		/// <summary>
		/// The cast throws InvalidCastException when another activity, such as GameActivity, is on
		/// top, so call it only while the menu is showing.
		/// </summary>
		static MainActivity Menu => (MainActivity)Host.Top;

		/// <summary>
		/// This is re-read on every use, so it always follows the menu activity that is currently
		/// on top, including one recreated by a language change or a restart.
		/// </summary>
		static Realm Base => Menu.Get_Base_Realm();

		/// <summary>
		/// Gives null when no TextView has that id, so a missing widget fails the later
		/// Assert.Equal rather than throwing here.
		/// </summary>
		static string Text(string id) => Host.Find<TextView>(id)?.Text;

		/// <summary>
		/// Matches a whole line of the screen dump. The trailing newline keeps a name such as
		/// "Player" from also matching a longer dialog name that starts with it.
		/// </summary>
		static bool Shows(string dialog) => Host.Screen().Contains("dialog DialogFragment_" + dialog + "\n");

		/// <summary>
		/// Returns the first "image=" token of the widget's description, or null when it has none.
		/// </summary>
		static string Image(string id) => Host.Describe(Host.Find(id)).Split(' ').FirstOrDefault(p => p.StartsWith("image="));

		/// <summary>A fresh data folder whose server already holds the given JSON tree.</summary>
		static string Server_With(string json)
		{
			// The JSON has to be on disk before TestApp.Start uses this folder; writing it after
			// the start would come too late for the first read.
			string folder = TestApp.Use_Data_Folder();
			File.WriteAllText(Path.Combine(folder, "firebase_database.json"), json);
			return folder;
		}

		/// <summary>
		/// Reads the file again on every call, so it reflects whatever the app has written so far.
		/// </summary>
		static JsonNode Server() => JsonNode.Parse(File.ReadAllText(Path.Combine(AppData.Folder, "firebase_database.json")));

		/// <summary>
		/// Single throws if no player, or more than one player, carries the name. That turns both a
		/// missing registration and a duplicate registration into a failure.
		/// </summary>
		static JsonNode Player(string name) => Server()["Players"].AsObject().Select(p => p.Value).Single(p => (string)p["N"] == name);

		/// <summary>Starts the game (on the given folder, else a fresh one) and answers the leader dialog.</summary>
		static void Start_As(string name, string folder = null)
		{
			// A null folder means a fresh one, as the summary says; a passed folder keeps its
			// seeded server and realms.
			TestApp.Start(folder);
			Host.Type("et_leader_name", name);
			Host.Tap("b_confirm");
		}

		/// <summary>Closes the app with the back key, as a user would, and starts it again on the same data.</summary>
		static void Restart()
		{
			// The folder is captured before backing out, so the second start reuses the same
			// realms and server file.
			string folder = AppData.Folder;
			while (Host.Dialog != null) Host.Back();
			// This is one more back press after the dialogs are gone, to leave the menu activity
			// itself.
			Host.Back();
			TestApp.Start(folder);
		}

		/// <summary>New, then Red Fever, the given country and Easy, then Start.</summary>
		static void New_Game_In(int country)
		{
			Host.Tap("b_new");
			// Each pair is a list row to tap and then the button that moves on. Row 0 is the first
			// pandemic, `country` is the country row, and row 0 on the last page is the first
			// difficulty before Start.
			foreach (var (row, button) in new[] { (0, "b_next"), (country, "b_next"), (0, "b_start") })
			{
				Host.TapRow("recycler_selection", row);
				Host.Tap(button);
			}
		}

		/// <summary>What playing the tutorial through leaves behind.</summary>
		static void Finish_Tutorials() => Base.Write(() => { foreach (var t in Base.All<Tutorial>()) t.Shown = true; });

		/// <summary>A saved game, as a started game leaves it (a Stage row marks it).</summary>
		static void Save_A_Game() => Menu.Get_Realm().Write(() => Menu.Get_Realm().Add(new Stage()));

		/// <summary>
		/// Opens its own instance of the game realm. Callers wrap it in `using` so the instance is
		/// disposed.
		/// </summary>
		static Realm Game_Realm() => Realm.GetInstance(new RealmConfiguration("game.realm"));

		/// <summary>
		/// Glory is held on the first Tracker row; the menu tests expect a fresh base to start it
		/// at 1000.
		/// </summary>
		static int Points() => Base.All<Tracker>().First().Points;

		[Fact]
		public void M1_Start_Shows_The_Menu_On_A_Newly_Built_Base_Realm()
		{
			// TestApp.Start returns the first activity, which must be the menu even on an empty
			// data folder.
			Assert.IsType<MainActivity>(TestApp.Start());
			Assert.True(Host.Find<VideoView>("v_view").IsPlaying);
			Assert.Equal("EN", Text("t_language"));
			// The title starts fully transparent. The next line waits up to 3 for both titles to
			// fade in to full opacity.
			Assert.Equal(0, Host.Find("t_title_1").Alpha);
			Assert.True(Host.WaitUntil(() => Host.Find("t_title_1").Alpha == 1 && Host.Find("t_title_2").Alpha == 1, 3));
			Assert.True(Shows("Player"));
			// These counts pin the seeding of a newly built base realm: 46 tutorials, 15 traits,
			// one achievement per reward entry and one unlocker per requirement entry.
			Assert.Equal(46, Base.All<Tutorial>().Count());
			Assert.Equal(15, Base.All<Trait>().Count());
			Assert.Equal(Data_Achievement.achievement_reward.Length, Base.All<Achievement>().Count());
			Assert.Equal(Data.unlock_requirement.Length, Base.All<Unlocker>().Count());
			Assert.Equal(1000, Points());
			Assert.True(Base.All<Setting>().Single().Music);
		}

		[Fact]
		public void M2_A_New_Leader_Name_Is_Registered()
		{
			Start_As("Alice");
			Assert.False(Shows("Player"));
			Assert.Equal("Welcome, Alice", Text("t_player"));
			Assert.Equal("Alice", Menu.Get_Leader());
			// C is expected to be 1 right after registration. The restart test below expects 2
			// after one more start.
			Assert.Equal(1, (int)Player("Alice")["C"]);
		}

		[Fact]
		public void Leader_Names_Of_Four_Letters_Or_Taken_Are_Refused()
		{
			TestApp.Start(Server_With("{\"Players\":{\"-A\":{\"N\":\"Alice\",\"C\":3}}}"));
			Host.Back();
			Host.Type("et_leader_name", "Dave");
			// A four-letter name is refused outright: Tap reports false and no server request is
			// made.
			Assert.False(Host.Tap("b_confirm"));
			Host.Type("et_leader_name", "Alice");
			Host.Tap("b_confirm");
			Assert.True(Shows("Player"));
			// A taken name keeps the dialog open with an error. The leader stays "Guest" and the
			// server still holds its single player.
			Assert.Equal("That name is taken.", Text("t_error"));
			Assert.Equal("Guest", Menu.Get_Leader());
			Assert.Single(Server()["Players"].AsObject());
		}

		[Fact]
		public void M3_A_New_Standard_Game_Is_Prepared_And_Opened()
		{
			Start_As("Alice");
			New_Game_In(0);
			Assert.True(Host.WaitUntil(() => Host.Top is GameActivity, 5));
			using var game = Game_Realm();
			Assert.Equal("Arland", game.All<Country>().Single().Name);
			Assert.Equal("Red Fever", game.All<Pandemic>().Single().Name);
			Assert.Equal(Data.country_difficulty_objectives[0][0].Count, game.All<Objective>().Count());
			Assert.Single(game.All<Stage>());
		}

		[Fact]
		public void Every_Pandemic_Country_And_Difficulty_Prepares_A_Game()
		{
			Start_As("Alice");
			var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
			for (int p = 0; p < Data.pandemic_image.Length; p++)
				for (int c = 0; c < Data.country_image.Length; c++)
					for (int d = 0; d < 3; d++)
					{
						// Reflection sets the private selection as {pandemic, country, difficulty}
						// and calls Prepare_Database directly. This covers every combination
						// without tapping through the wizard each time.
						typeof(MainActivity).GetField("selection", flags).SetValue(Menu, new[] { p, c, d });
						typeof(MainActivity).GetMethod("Prepare_Database", flags).Invoke(Menu, null);
						// Prepare_Database runs again on the same game realm each time. A matching
						// count therefore also shows that the objectives of the previous
						// combination were not left behind.
						Assert.Equal(Data.country_difficulty_objectives[c][d].Count, Menu.Get_Realm().All<Objective>().Count());
					}
		}

		[Fact]
		public void A_Locked_Choice_Leads_To_The_Shop_And_Once_Bought_Starts_There()
		{
			Start_As("Alice");
			// A locked country chosen and backed out of leaves the open choices startable.
			Host.Tap("b_new");
			// Row 1 on the country page is a locked country. Pressing "b_prev" there and then
			// re-picking the open pandemic and country must still reach a startable difficulty
			// page.
			foreach (var (row, button) in new[] { (0, "b_next"), (1, "b_prev"), (0, "b_next"), (0, "b_next") })
			{
				Host.TapRow("recycler_selection", row);
				Host.Tap(button);
			}
			Host.TapRow("recycler_selection", 0);
			Assert.Equal(Menu.GetString(Resource.String.start_unlocked), Text("b_start"));
			Host.Tap("b_cancel");
			New_Game_In(1);
			// Choosing the locked country opens the Achievement dialog, which acts as the shop,
			// instead of a game.
			Assert.True(Shows("Achievement"));
			Host.Tap("b_unlock");
			// The unlocker is looked up by its title among the first 20 rows rather than by a
			// fixed row, so the test does not depend on list order.
			Host.TapRow("rv_unlocker", Enumerable.Range(0, 20).First(i => ((TextView)Host.Row("rv_unlocker", i, "t_unlocker_title")).Text == "Borvia"));
			Host.Tap("b_close");
			New_Game_In(1);
			Assert.True(Host.WaitUntil(() => Host.Top is GameActivity, 5));
			using var game = Game_Realm();
			var country = game.All<Country>().Single();
			var pandemic = game.All<Pandemic>().Single();
			Assert.Equal("Borvia", country.Name);
			// The disease spreads per person of the chosen country.
			Assert.Equal(pandemic.Hidden_Transmission_Rate / country.Population, pandemic.Transmission_Rate, 15);
		}

		[Fact]
		public void M4_Load_Continues_The_Saved_Game_After_A_Restart()
		{
			Start_As("Alice");
			New_Game_In(0);
			Assert.True(Host.WaitUntil(() => Host.Top is GameActivity, 5));
			// Each new game draws its states' infectivity at random.
			int[] infectivity;
			// ToList loads the rows into memory so that the Select projection runs as plain LINQ
			// rather than as a Realm query.
			using (var game = Game_Realm()) infectivity = game.All<State>().ToList().Select(x => x.Infectivity).ToArray();
			Host.Tap("b_settings");
			// Resigning and confirming leaves the game but keeps its save. After the restart, Load
			// must be enabled.
			Host.Tap("b_resign");
			Host.Tap("b_confirm");
			Assert.True(Host.WaitUntil(() => Host.Top is MainActivity, 3));
			Restart();
			Assert.True(Host.Tap("b_load"));
			Assert.True(Host.WaitUntil(() => Host.Top is GameActivity, 3));
			// The loaded infectivities must equal those captured before. A newly prepared game
			// would have drawn new ones.
			using (var game = Game_Realm()) Assert.Equal(infectivity, game.All<State>().ToList().Select(x => x.Infectivity));
		}

		[Fact]
		public void Load_Stays_Disabled_After_A_Finished_Game()
		{
			Start_As("Alice");
			Save_A_Game();
			// State 0 in the intent starts a new menu activity as if returning from a finished
			// game. The saved Stage row from the line above must not enable Load.
			Menu.StartActivity(new Intent(Menu, typeof(MainActivity)).PutExtra("State", 0));
			Host.Wait(0);
			Assert.False(Host.Find("b_load").Enabled);
		}

		[Fact]
		public void M5_The_Custom_Game_Wizard_Starts_A_Custom_Game()
		{
			Start_As("Alice");
			Finish_Tutorials();
			Host.Tap("b_custom");
			Host.Type("et_pandemic_name", "Zeta Flu");
			Host.Tap("b_next");
			Host.Tap("b_next");
			Host.Type("et_country_name", "Zedland");
			// Stages 2 to 6 keep their default values. The next taps fill the objective stages, 7
			// to 9.
			for (int stage = 2; stage < 7; stage++) Host.Tap("b_next");
			Host.TapRow("rv_objectives", 0);
			Host.Tap("b_next");
			Host.TapRow("rv_objectives", 0);
			Host.TapRow("rv_objectives", 1);
			Host.Tap("b_next");
			Host.Tap("b_next");
			Assert.True(Host.Tap("b_start"));
			Assert.True(Host.WaitUntil(() => Host.Top is GameActivity, 3));
			using var game = Game_Realm();
			Assert.Equal("Zedland", game.All<Country>().Single().Name);
			var pandemic = game.All<Pandemic>().Single();
			Assert.Equal("Zeta Flu", pandemic.Name);
			// The factors' offset is taken from the whole rate before it is shared per person.
			Assert.Equal(pandemic.Hidden_Transmission_Rate / game.All<Country>().Single().Population, pandemic.Transmission_Rate, 15);
			Assert.Equal(3, game.All<Objective>().Count());
			// A country selection of -1 is expected for a custom game, which has no country from
			// the standard list.
			Assert.Equal(-1, game.All<Parameter>().Single().Selection_Country);
		}

		[Fact]
		public void Custom_Games_And_Traits_Stay_Locked_Until_Every_Tutorial_Is_Shown()
		{
			Start_As("Alice");
			Host.Tap("b_custom");
			Assert.Equal("Finish the tutorial to unlock this.", Host.Toast);
			Assert.False(Shows("CustomGame"));
			Finish_Tutorials();
			// A single unshown tutorial is enough to keep traits locked.
			Base.Write(() => Base.All<Tutorial>().First().Shown = false);
			Host.Tap("b_traits");
			Assert.False(Shows("Trait"));
			Base.Write(() => Base.All<Tutorial>().First().Shown = true);
			Host.Tap("b_traits");
			Assert.True(Shows("Trait"));
		}

		[Fact]
		public void The_Custom_Wizard_Needs_Names_Of_Five_Letters_And_Three_To_Five_Objectives()
		{
			Start_As("Alice");
			Finish_Tutorials();
			Host.Tap("b_custom");
			// "Flu" has only three letters, so Next is refused. "Zeta Flu" passes.
			Host.Type("et_pandemic_name", "Flu");
			Assert.False(Host.Tap("b_next"));
			Host.Type("et_pandemic_name", "Zeta Flu");
			Host.Tap("b_next");
			Host.Tap("b_next");
			Host.Type("et_country_name", "Zed");
			Assert.False(Host.Tap("b_next"));
			Host.Type("et_country_name", "Zedland");
			for (int stage = 2; stage < 7; stage++) Host.Tap("b_next");
			// Stage 7: one of the first three main objectives, picked like a radio button.
			Assert.False(Host.Tap("b_next"));
			Host.TapRow("rv_objectives", 0);
			Host.TapRow("rv_objectives", 1);
			// After tapping rows 0 and 1, only one of the first three rows still shows a selection
			// drawable; the second tap replaced the first.
			Assert.Equal(1, Enumerable.Range(0, 3).Count(i => Host.Row("rv_objectives", i, "i_adapter_custom_objective_selection") is ImageView v && v.Drawable != null));
			Host.Tap("b_next");
			// Stage 8: three objectives in all.
			Host.TapRow("rv_objectives", 0);
			Assert.False(Host.Tap("b_next"));
			Host.TapRow("rv_objectives", 1);
			Host.Tap("b_next");
			// Stage 9: extra main objectives raise the difficulty, up to five objectives in all.
			Host.TapRow("rv_objectives", 0);
			Host.TapRow("rv_objectives", 1);
			Host.TapRow("rv_objectives", 2);
			// Worked example: one objective from stage 7, two from stage 8 and three here make
			// six. The gem turns pink and Next is refused. Untapping row 2 leaves five, which Next
			// accepts.
			Assert.Equal("image=st_gem_pink", Image("i_difficulty"));
			Assert.False(Host.Tap("b_next"));
			Host.TapRow("rv_objectives", 2);
			Assert.True(Host.Tap("b_next"));
			Assert.True(Host.Find("b_start").IsShown);
		}

		[Fact]
		public void M6_Traits_Unlock_A_Slot_Then_Select_And_Upgrade_A_Trait()
		{
			Start_As("Alice");
			Finish_Tutorials();
			Host.Tap("b_traits");
			Host.Tap("button_trait_lock_1");
			// Starting from 1000 glory, the first slot costs 500, so the confirm leaves 500, shown
			// in six digits on the trait screen.
			Assert.Equal("0500", Text("t_glory"));
			Host.Tap("b_confirm");
			Assert.Equal("000500", Text("button_trait_glory"));
			Host.TapRow("recyclerView_traits", 0);
			Assert.Equal("Unifier", Text("textView_trait_title_1"));
			// The upgrade takes the remaining 500. The trait rises to level II and its next
			// upgrade cost doubles to 1000.
			Host.TapRow("recyclerView_traits", 0, "b_upgrade");
			Host.Tap("b_confirm");
			Assert.Equal("000000", Text("button_trait_glory"));
			Assert.Equal("II", Text("textView_trait_title_detail_1"));
			var trait = Base.All<Trait>().First();
			Assert.Equal(2, trait.Level);
			Assert.Equal(1000, trait.Upgrade);
		}

		[Fact]
		public void Trait_Slots_Open_In_Order_For_500_1000_2000_Glory_And_Short_Glory_Is_Refused()
		{
			Start_As("Alice");
			Finish_Tutorials();
			// 1500 glory pays for slot 1 (500) and then slot 2 (1000), leaving 0. Slot 3's cost of
			// 2000 is then short.
			Base.Write(() => Base.All<Tracker>().First().Points = 1500);
			Host.Tap("b_traits");
			Host.TapRow("recyclerView_traits", 0);
			// With no slot open, selecting a trait leaves the first title empty.
			Assert.Equal("", Text("textView_trait_title_1"));
			// Slot 2 cannot be bought before slot 1.
			Assert.False(Host.Tap("button_trait_lock_2"));
			Host.Tap("button_trait_lock_1");
			Host.Tap("b_confirm");
			Host.TapRow("recyclerView_traits", 0);
			Host.TapRow("recyclerView_traits", 1);
			Assert.Equal("", Text("textView_trait_title_2"));
			Host.Tap("button_trait_lock_2");
			Host.Tap("b_confirm");
			Assert.Equal(0, Points());
			Assert.Equal(2, Base.All<Tracker>().First().Trait_Unlock);
			Host.Tap("button_trait_lock_3");
			Assert.Equal("2000", Text("t_glory"));
			Assert.True(Host.Find("t_error").IsShown);
			Assert.False(Host.Tap("b_confirm"));
			Assert.Equal(2, Base.All<Tracker>().First().Trait_Unlock);
		}

		[Fact]
		public void M7_High_Scores_Show_The_Chosen_Scenario()
		{
			Start_As("Carol", Server_With(Scores));
			Host.Tap("b_highscores");
			// Scores load asynchronously, so the test waits up to 3 for the third row to appear.
			Assert.True(Host.WaitUntil(() => Host.Row("recycler_popup_scores", 2) != null, 3));
			// The default scenario lists its three entries by score: 5000, 4000 and 3000. The
			// leader's own best of 4000 is shown separately.
			Assert.Equal(new[] { "Bob", "Carol", "Bob" }, Enumerable.Range(0, 3).Select(i => ((TextView)Host.Row("recycler_popup_scores", i, "t_adapter_score_name")).Text));
			Assert.Equal("4000", Text("text_player_score"));
			Host.Scroll("recycler_popup_difficulty", 1);
			// Scrolling the difficulty list to Normal leaves a single row, the 7000 entry.
			Assert.True(Host.WaitUntil(() => Host.Row("recycler_popup_scores", 1) == null, 3));
			Assert.Equal("7000", ((TextView)Host.Row("recycler_popup_scores", 0, "t_adapter_score_score")).Text);
		}

		[Fact]
		public void M8_A_Won_Games_Score_Is_Uploaded_And_Shown()
		{
			Start_As("Alice");
			// What the result dialog sends when a won standard game returns to the menu.
			Menu.StartActivity(new Intent(Menu, typeof(MainActivity)).PutExtra("State", 1).PutExtra("Pandemic", 0)
				.PutExtra("Country", 0).PutExtra("Difficulty", 1).PutExtra("Rank", "S").PutExtra("Score", 12345));
			// A won game opens the high-score dialog directly, so no button tap is needed.
			Assert.True(Host.WaitUntil(() => Shows("HighScores") && Host.Row("recycler_popup_scores", 0) != null, 3));
			Assert.Equal("12345", Text("text_player_score"));
			var score = Server()["Scores"].AsObject().Single().Value;
			// The upload must carry the leader's name, difficulty, score and rank.
			Assert.Equal(("Alice", 1, 12345, "S"), ((string)score["N"], (int)score["D"], (int)score["S"], (string)score["R"]));
			Assert.Equal("Alice", Base.All<HighScore>().Single().Player);
		}

		[Fact]
		public void M9_The_Leaderboard_Ranks_Players_And_Pays_The_Daily_Reward()
		{
			Start_As("Carol", Server_With(Scores));
			Host.Tap("b_leaderboard");
			// Worked example: 19 is expected as 9 for second place in the default scenario plus 10
			// for first place in the Normal one. That also puts the leader first on the board.
			Assert.Equal("19", Text("t_glory"));
			Assert.Equal("Carol", ((TextView)Host.Row("recycler_leaderboard", 0, "t_adapter_leaderboard_name")).Text);
			Assert.True(Host.Tap("b_collect"));
			// Collecting adds the 19 to the starting 1000.
			Assert.Equal(1019, Points());
			Assert.StartsWith("Next reward: ", Text("t_glory_info"));
			// The player's R field begins with today's date in yy-MM-dd form, the first 8
			// characters.
			Assert.Equal(DateTime.Now.ToString("yy-MM-dd"), ((string)Player("Carol")["R"]).Substring(0, 8));
		}

		[Fact]
		public void Leaderboard_Places_1_To_10_Earn_10_To_1_Points_Once_Per_Player()
		{
			var scores = new JsonObject();
			for (int i = 1; i <= 12; i++)
				scores["-P" + i.ToString("D2")] = new JsonObject { ["N"] = "Player" + i, ["P"] = 0, ["C"] = 0, ["D"] = 0, ["S"] = 1000 - i, ["R"] = "A" };
			// A second, higher entry for Player2 gives that player first place. Player2's other
			// 998 entry takes no place, so Player3 is third with 8 points.
			scores["-P00"] = new JsonObject { ["N"] = "Player2", ["P"] = 0, ["C"] = 0, ["D"] = 0, ["S"] = 999, ["R"] = "S" };
			Start_As("Player12", Server_With(new JsonObject { ["Scores"] = scores }.ToJsonString()));
			Host.Tap("b_leaderboard");
			Assert.Equal(10, Enumerable.Range(0, 12).Count(i => Host.Row("recycler_leaderboard", i) != null));
			Assert.Equal(new[] { "Player2", "Player1", "Player3" }, Enumerable.Range(0, 3).Select(i => ((TextView)Host.Row("recycler_leaderboard", i, "t_adapter_leaderboard_name")).Text));
			Assert.Equal(new[] { "10", "9", "8" }, Enumerable.Range(0, 3).Select(i => ((TextView)Host.Row("recycler_leaderboard", i, "t_adapter_leaderboard_score")).Text));
			Assert.Equal("0", Text("t_glory"));
			// Twelve distinct players make the leader twelfth. That is outside the ten paid
			// places, so its glory is 0 and only ten rows are shown.
			Assert.Equal("12", Text("t_rank_number"));
		}

		[Fact]
		public void The_Daily_Reward_Comes_Once_A_Day_Also_After_A_Month_End()
		{
			string folder = Server_With(Scores);
			Start_As("Carol", folder);
			// Carol last collected on the last day of the month before.
			var month_end = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddDays(-1).AddHours(12);
			// The stored collect stamp in the server file is rewritten to that moment before the
			// app reads it again on restart.
			File.WriteAllText(Path.Combine(folder, "firebase_database.json"), Server().ToJsonString().Replace("21-01-01 00:00:00", month_end.ToString("yy-MM-dd HH:mm:ss")));
			Restart();
			Host.Tap("b_leaderboard");
			Assert.True(Host.Tap("b_collect"));
			Restart();
			Host.Tap("b_leaderboard");
			// A second collect on the same day is refused. Points stay at 1019, so only one reward
			// was paid.
			Assert.False(Host.Tap("b_collect"));
			Assert.Equal(1019, Points());
		}

		[Fact]
		public void M10_Achievements_Are_Claimed_And_Unlocks_Bought()
		{
			Start_As("Alice");
			Base.Write(() => Base.All<Achievement>().First().IsComplete = true);
			Host.Tap("b_achievements");
			Host.TapRow("rv_achievement", 0);
			// Claiming the completed first achievement is expected to raise glory from 1000 to
			// 1100.
			Assert.Equal("1100", Text("t_points"));
			// The claimed achievement is expected to move to state 3, and the one after it to
			// state 2.
			Assert.Equal(new[] { 3, 2 }, Base.All<Achievement>().Take(2).ToList().Select(a => a.State));
			Host.Tap("b_unlock");
			int borvia = Enumerable.Range(0, 20).First(i => ((TextView)Host.Row("rv_unlocker", i, "t_unlocker_title")).Text == "Borvia");
			Host.TapRow("rv_unlocker", borvia);
			// Buying the unlock is expected to take 750, leaving 350.
			Assert.Equal("350", Text("t_points"));
			var unlockers = Base.All<Unlocker>().ToList();
			// The purchase is expected to open the country unlocker and also the matching scenario
			// unlocker for pandemic 1, that country and difficulty 1.
			Assert.False(unlockers.Single(u => u.Type == 1 && u.Country == 2).IsLocked);
			Assert.False(unlockers.Single(u => u.Type == 2 && u.Pandemic == 1 && u.Country == 2 && u.Difficulty == 1).IsLocked);
			Assert.Equal(2, Base.All<Achievement>().ToList().Single(a => a.Type == 0 && a.Pandemic == 0 && a.Country == 1 && a.Difficulty == 0).State);
		}

		[Fact]
		public void M11_A_New_Language_Clears_The_Saved_Game_And_Relabels_The_Base_Texts()
		{
			Start_As("Alice");
			Save_A_Game();
			Base.Write(() => Base.All<Trait>().First().Title = "old text");
			var before = Host.Top;
			Host.Tap("t_language");
			Host.TapRow("recyclerView_language", 1);
			// The language change recreates the menu, so the activity on top is a new instance.
			Assert.NotSame(before, Host.Top);
			Assert.Equal("ES", Text("t_language"));
			Assert.False(Host.Find("b_load").Enabled);
			// The text edited on the line above is rewritten from the resources for the new
			// language.
			Assert.Equal("Unifier", Base.All<Trait>().First().Title);
			Assert.Equal(1, Menu.GetSharedPreferences("Player", FileCreationMode.Private).GetInt("Language", 0));
		}

		[Fact]
		public void M12_Sound_And_Music_Toggle_Their_Setting_Icon_And_Service()
		{
			Start_As("Alice");
			Host.Tap("b_sound");
			Assert.False(Base.All<Setting>().Single().SoundFX);
			Assert.Equal("image=soundfx_off", Image("b_sound"));
			// With sound effects turned off, the sound service is still expected to run. It is
			// only gone after music is turned off as well.
			Assert.Contains(Device.Services, s => s.GetType().Name == "Service_Sound");
			Host.Tap("b_music");
			Assert.False(Base.All<Setting>().Single().Music);
			Assert.Equal("image=music_off", Image("b_music"));
			Assert.DoesNotContain(Device.Services, s => s.GetType().Name == "Service_Sound");
		}

		[Fact]
		public void M13_Credits_Open_And_Close()
		{
			Start_As("Alice");
			Host.Tap("b_credits");
			Assert.True(Shows("Credits"));
			Assert.True(Host.Tap("b_credits_close"));
			Assert.False(Shows("Credits"));
		}

		[Fact]
		public void M14_New_Or_Custom_Over_A_Saved_Game_Asks_First()
		{
			Start_As("Alice");
			Finish_Tutorials();
			Save_A_Game();
			Host.Tap("b_new");
			Assert.True(Shows("Confirmation"));
			Host.Tap("b_confirmation_close");
			Assert.False(Shows("Confirmation"));
			Host.Tap("b_custom");
			Assert.True(Shows("Confirmation"));
			Host.Tap("b_confirmation_confirm");
			Assert.True(Shows("CustomGame"));
			Assert.False(Shows("Confirmation"));
		}

		[Fact]
		public void A_Base_Realm_Of_Schema_3_Migrates_Step_By_Step()
		{
			Start_As("Alice");
			Save_A_Game();
			string path = Path.Combine(AppData.Folder, "base.realm");
			// The app is closed before its base realm file is edited, so the running instance does
			// not overwrite the edit.
			Host.Back();
			// Version 3 had no traits and had every unlocker and achievement enabled.
			var file = JsonNode.Parse(File.ReadAllText(path));
			file["SchemaVersion"] = 3;
			file["Objects"].AsObject().Remove("Trait");
			// Every unlocker and achievement is set enabled, so the migration has to switch the
			// wrong ones back off.
			foreach (var row in file["Objects"]["Unlocker"].AsArray().Concat(file["Objects"]["Achievement"].AsArray())) row["IsEnabled"] = true;
			File.WriteAllText(path, file.ToJsonString());
			TestApp.Start(Path.GetDirectoryName(path));
			Assert.Equal(Data.trait_type, Base.All<Trait>().ToList().Select(t => t.Type));
			Assert.DoesNotContain(Base.All<Achievement>().ToList(), a => a.Pandemic == 5 && a.IsEnabled);
			// After migration, an unlocker is enabled exactly when its requirement is under 10000.
			Assert.All(Base.All<Unlocker>().ToList(), u => Assert.Equal(u.Requirement < 10000, u.IsEnabled));
			// The migration is expected to run up to schema version 10.
			Assert.Equal(10, (int)JsonNode.Parse(File.ReadAllText(path))["SchemaVersion"]);
			Assert.False(Host.Find("b_load").Enabled);
		}

		[Fact]
		public void A_Game_Realm_Of_Another_Schema_Is_Deleted_And_Made_Anew()
		{
			string folder = TestApp.Use_Data_Folder();
			// A game realm declaring schema version 0 with an unrelated Stage shape is seeded
			// before the first start.
			File.WriteAllText(Path.Combine(folder, "game.realm"), "{\"SchemaVersion\":0,\"Schema\":{\"Stage\":{\"Infection\":\"String\"}},\"Objects\":{\"Stage\":[{\"Infection\":\"1\"}]}}");
			Start_As("Alice", folder);
			Assert.False(Host.Find("b_load").Enabled);
			Assert.Empty(Menu.Get_Realm().All<Stage>());
			// The rebuilt file declares Country, which shows the new schema replaced the seeded
			// one.
			Assert.Contains("\"Country\"", File.ReadAllText(Path.Combine(folder, "game.realm")));
		}

		[Fact]
		public void A_Restart_Keeps_The_Leader_Settings_Players_And_Scores()
		{
			string folder = Server_With(Scores);
			Start_As("Alice", folder);
			Host.Tap("b_sound");
			Restart();
			Assert.False(Shows("Player"));
			Assert.Equal("Welcome, Alice", Text("t_player"));
			// C rises from 1 to 2 with the second start as the same leader.
			Assert.Equal(2, (int)Player("Alice")["C"]);
			Assert.Equal("image=soundfx_off", Image("b_sound"));
			// All five seeded server scores are expected as local HighScore rows after the
			// restart.
			Assert.Equal(5, Base.All<HighScore>().Count());
		}
	}
}
