// Stand-in for the device's private app storage (/data/data/<package>): one folder on this
// machine, named by the environment variable STANDIN_APP_DATA (default ~/.standin_app_data).
// Shared preferences, realm files and the Firebase stand-in's data live in it.
using System;
using System.IO;

namespace StandIn
{
	public static class AppData
	{
		public const string Variable = "STANDIN_APP_DATA";

		/// <summary>The folder, read from the variable on each call so tests can point it elsewhere.</summary>
		public static string Folder
		{
			get
			{
				var folder = Environment.GetEnvironmentVariable(Variable);
				if (string.IsNullOrEmpty(folder))
					folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".standin_app_data");
				Directory.CreateDirectory(folder);
				return folder;
			}
		}
	}
}
