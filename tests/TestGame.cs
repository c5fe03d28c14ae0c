using Pandemic_Leader;
using StandIn;

namespace Tests
{
	/// <summary>Starts a new standard game from the menu as a new user does.</summary>
	static class TestGame
	{
		public static bool Shown(string id) => Host.Find(id) is Android.Views.View v && Host.OnScreen(v);

		/// <summary>Leader name, New, the first pandemic, country and difficulty, Start; runs until the game screen
		/// has resumed and loaded (its tutorial then shows step 0 and time stands still).</summary>
		public static GameActivity Start(string folder = null)
		{
			TestApp.Start(folder);
			Host.Type("et_leader_name", "Tester");
			Host.Tap("b_confirm");
			Host.Tap("b_new");
			for (int i = 0; i < 3; i++)
			{
				Host.TapRow("recycler_selection", 0);
				Host.Tap(i < 2 ? "b_next" : "b_start");
			}
			Host.WaitUntil(() => Host.Top is GameActivity, 10);
			MainLoop.RunUntilIdle();
			return Host.Top as GameActivity;
		}

		/// <summary>Taps the guide button through every tutorial step; time then runs.</summary>
		public static void Finish_Tutorial()
		{
			while (Shown("t_tutorial")) Host.Tap("b_guide");
		}

		/// <summary>A started game with its tutorial done.</summary>
		public static GameActivity Play()
		{
			var game = Start();
			Finish_Tutorial();
			return game;
		}

		/// <summary>Fast forward to the day's end, then the next day once the summary offers it.</summary>
		public static void Next_Day()
		{
			Host.Tap("b_fast_fwd");
			Host.WaitUntil(() => Shown("b_nextday"), 10);
			Host.Tap("b_nextday");
		}
	}
}
