// Stand-in for the game's server (realtime database), Firebase.Database: the snapshot of a value
// handed to readers and value listeners, the listener interface and its error.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Android.Runtime;

namespace Firebase.Database
{
	public interface IValueEventListener : IJavaObject
	{
		void OnCancelled(DatabaseError error);
		void OnDataChange(DataSnapshot snapshot);
	}

	public class DatabaseError : Java.Lang.Object
	{
		internal DatabaseError(string message)
		{
			Message = message;
		}

		public string Message { get; }
	}

	/// <summary>An unchanging copy of the value at a location (null when there is none).</summary>
	public class DataSnapshot : Java.Lang.Object
	{
		readonly JsonNode node;

		internal DataSnapshot(string key, JsonNode node)
		{
			Key = key;
			this.node = node;
		}

		public string Key { get; }

		public bool Exists() => node != null;

		public long ChildrenCount => (node as JsonObject)?.Count ?? 0;

		/// <summary>The children in the server's order (by key, or the query's order).</summary>
		public Java.Lang.IIterable Children => new Iterable(((node as JsonObject) ?? new JsonObject()).Select(p => new DataSnapshot(p.Key, p.Value)).ToList());

		public DataSnapshot Child(string path)
		{
			var names = FirebaseDatabase.Split(path);
			return new DataSnapshot(names[^1], Query.At(node, names));
		}

		/// <summary>String, Long, Double, Boolean, a HashMap for an object, or null.</summary>
		public Java.Lang.Object Value => FirebaseDatabase.ToJava(node);

		sealed class Iterable : Java.Lang.Object, Java.Lang.IIterable
		{
			readonly List<DataSnapshot> items;

			public Iterable(List<DataSnapshot> items)
			{
				this.items = items;
			}

			public IEnumerator GetEnumerator() => items.GetEnumerator();
		}
	}
}
