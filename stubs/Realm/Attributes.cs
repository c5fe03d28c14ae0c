// Stands in for Realm .NET: the attributes the models carry, the exceptions the game catches, and
// the Realms.Sync and Realms.Weaving namespaces the game imports.
using System;

namespace Realms
{
	/// <summary>Kept for the linker on a device; nothing to do here.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers { get; set; }
	}

	/// <summary>The property's value is unique among the objects of its class.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class PrimaryKeyAttribute : Attribute
	{
	}

	/// <summary>The name the property is stored under in the file.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class MapToAttribute : Attribute
	{
		public string Mapping { get; }

		public MapToAttribute(string mapping)
		{
			Mapping = mapping;
		}
	}

	/// <summary>The file's schema differs from the models and the configuration gives no migration to it.</summary>
	public class RealmMigrationNeededException : Exception
	{
		public RealmMigrationNeededException(string message) : base(message)
		{
		}
	}
}

namespace Realms.Exceptions
{
	/// <summary>A closed realm instance was used.</summary>
	public class RealmClosedException : Exception
	{
		public RealmClosedException(string message) : base(message)
		{
		}
	}
}

namespace Realms.Sync
{
	// The game imports this namespace and uses nothing from it.
	static class Namespace
	{
	}
}

namespace Realms.Weaving
{
	// The game imports this namespace and uses nothing from it.
	static class Namespace
	{
	}
}
