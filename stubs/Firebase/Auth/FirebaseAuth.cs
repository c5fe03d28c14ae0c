// Stand-in for the game's sign-in service (Firebase.Auth): anonymous sign-in only. The signed-in
// user's id is kept in a file in the app's data folder, as the device keeps it, so it lasts
// until signed out or deleted.
using System;
using System.IO;
using Android.Gms.Tasks;

namespace Firebase.Auth
{
	public class FirebaseAuth : Java.Lang.Object
	{
		public static FirebaseAuth Instance { get; } = new FirebaseAuth();

		static string FilePath => Path.Combine(StandIn.AppData.Folder, "firebase_auth");

		internal static string SignedInUid => File.Exists(FilePath) ? File.ReadAllText(FilePath) : null;

		public FirebaseUser CurrentUser => SignedInUid is string uid ? new FirebaseUser(uid) : null;

		/// <summary>Signs in a new anonymous user, or keeps the one signed in; the task's result is the user.</summary>
		public Task SignInAnonymously()
		{
			return Task.From(() =>
			{
				string uid = SignedInUid ?? Guid.NewGuid().ToString("N");
				File.WriteAllText(FilePath, uid);
				return new FirebaseUser(uid);
			});
		}

		public void SignOut()
		{
			File.Delete(FilePath);
		}
	}

	public class FirebaseUser : Java.Lang.Object
	{
		readonly string uid;

		internal FirebaseUser(string uid)
		{
			this.uid = uid;
		}

		/// <summary>Deletes the account; if it is the signed-in one, nobody is signed in afterwards.</summary>
		public Task Delete()
		{
			return Task.From(() =>
			{
				if (FirebaseAuth.SignedInUid == uid) FirebaseAuth.Instance.SignOut();
				return null;
			});
		}
	}
}
