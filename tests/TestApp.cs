using System;
using System.IO;
using System.Reflection;
using Android.App;
using StandIn;

namespace Tests
{
	/// <summary>Starts the game on a fresh stand-in device with an empty data folder, as a new user would.</summary>
	static class TestApp
	{
		public static Assembly Game => Assembly.Load("PandemicLeader");

		/// <summary>Points the app's data folder at a new temporary folder (or keeps the given one, for a restart).</summary>
		public static string Use_Data_Folder(string folder = null)
		{
			folder ??= Path.Combine(Path.GetTempPath(), "pandemic-leader-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Environment.SetEnvironmentVariable(AppData.Variable, folder);
			return folder;
		}

		/// <summary>Launches the launcher activity on a fresh device; pass a folder to start again on kept data.</summary>
		public static Activity Start(string folder = null)
		{
			Use_Data_Folder(folder);
			return Host.Start(Game);
		}
	}
}
