// Stands in for Realm .NET: the configuration of a realm file and the migration handed to its
// callback.
using System.IO;

namespace Realms
{
	public abstract class RealmConfigurationBase
	{
		/// <summary>The file holding the realm, in the app's data folder unless given as a full path.</summary>
		public string DatabasePath { get; protected set; }

		public ulong SchemaVersion { get; set; }
	}

	public class RealmConfiguration : RealmConfigurationBase
	{
		public delegate void MigrationCallbackDelegate(Migration migration, ulong oldSchemaVersion);

		/// <summary>Runs when the file's schema version is lower than SchemaVersion.</summary>
		public MigrationCallbackDelegate MigrationCallback { get; set; }

		public RealmConfiguration(string optionalPath)
		{
			DatabasePath = Path.Combine(StandIn.AppData.Folder, optionalPath);
		}
	}

	public class Migration
	{
		/// <summary>The realm being migrated: already in a write transaction, committed after the callback.</summary>
		public Realm NewRealm { get; }

		internal Migration(Realm newRealm)
		{
			NewRealm = newRealm;
		}
	}
}
