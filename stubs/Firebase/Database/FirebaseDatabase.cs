// Stand-in for the game's server (realtime database), Firebase.Database: one JSON tree kept in a
// file in the app's data folder, so a later start sees what an earlier one wrote. Writes apply at
// once; value listeners hear of them later on the main looper.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Java.Util;

namespace Firebase.Database
{
	public class FirebaseDatabase : Java.Lang.Object
	{
		sealed class Watch
		{
			public Query Query;
			public IValueEventListener Listener;
			public string File;
		}

		static readonly List<Watch> watches = new List<Watch>();
		static readonly JsonSerializerOptions readable = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		public static FirebaseDatabase Instance { get; } = new FirebaseDatabase();

		public DatabaseReference GetReference(string path) => new DatabaseReference(Split(path));

		internal static string[] Split(string path) => path.Split('/', StringSplitOptions.RemoveEmptyEntries);

		static string FilePath => Path.Combine(StandIn.AppData.Folder, "firebase_database.json");

		internal static JsonNode Load() => File.Exists(FilePath) ? JsonNode.Parse(File.ReadAllText(FilePath)) : null;

		/// <summary>Sets (or with null removes) the value at the path, then tells the listeners whose view of the tree changed.</summary>
		internal static void Write(string[] path, JsonNode value)
		{
			var root = Load();
			var mine = watches.Where(w => w.File == FilePath).ToList();
			var before = mine.Select(w => w.Query.Evaluate(root)?.ToJsonString()).ToList();
			root = Put(root, path, 0, value);
			if (root == null) File.Delete(FilePath);
			else File.WriteAllText(FilePath, root.ToJsonString(readable));
			for (int i = 0; i < mine.Count; i++)
			{
				var after = mine[i].Query.Evaluate(root);
				if (after?.ToJsonString() != before[i]) Deliver(mine[i], after);
			}
		}

		/// <summary>The tree with the value put at path[i..]; emptied objects are dropped, as the server does.</summary>
		static JsonNode Put(JsonNode node, string[] path, int i, JsonNode value)
		{
			if (i == path.Length) return value;
			var obj = node as JsonObject ?? new JsonObject();
			obj.TryGetPropertyValue(path[i], out var child);
			obj.Remove(path[i]);
			var updated = Put(child, path, i + 1, value);
			if (updated != null) obj[path[i]] = updated;
			return obj.Count == 0 ? null : obj;
		}

		/// <summary>Registers the listener; it gets the current value later on the looper, then each change.</summary>
		internal static void Add(Query query, IValueEventListener listener)
		{
			var watch = new Watch { Query = query, Listener = listener, File = FilePath };
			watches.Add(watch);
			JsonNode value;
			try
			{
				value = query.Evaluate(Load());
			}
			catch (Exception e)
			{
				watches.Remove(watch);
				StandIn.MainLoop.Post(() => listener.OnCancelled(new DatabaseError(e.Message)));
				return;
			}
			Deliver(watch, value);
		}

		internal static void Remove(Query query, IValueEventListener listener)
		{
			watches.RemoveAll(w => w.Listener == listener && w.Query.Spec == query.Spec);
		}

		static void Deliver(Watch watch, JsonNode value)
		{
			var snapshot = new DataSnapshot(watch.Query.Name, value);
			StandIn.MainLoop.Post(() =>
			{
				if (watches.Contains(watch)) watch.Listener.OnDataChange(snapshot);
			});
		}

		/// <summary>A Java value (boxed string, number or boolean, or a HashMap of them) as JSON; empty maps are no value.</summary>
		internal static JsonNode ToJson(Java.Lang.Object value)
		{
			if (value is HashMap map)
			{
				var obj = new JsonObject();
				foreach (var entry in map.Entries)
				{
					var child = ToJson(entry.Value);
					if (child != null) obj[entry.Key.ToString()] = child;
				}
				return obj.Count == 0 ? null : obj;
			}
			switch (value?.boxed)
			{
				case null: return null;
				case string s: return JsonValue.Create(s);
				case bool b: return JsonValue.Create(b);
				case int or long: return JsonValue.Create(Convert.ToInt64(value.boxed));
				case float or double: return JsonValue.Create(Convert.ToDouble(value.boxed));
				default: throw new ArgumentException("The database cannot store a " + value.boxed.GetType().Name);
			}
		}

		/// <summary>JSON as the Java value the server hands out: String, Long, Double, Boolean, or a HashMap for an object.</summary>
		internal static Java.Lang.Object ToJava(JsonNode node)
		{
			if (node is JsonObject obj)
			{
				var map = new HashMap();
				foreach (var pair in obj) map.Put(pair.Key, ToJava(pair.Value));
				return map;
			}
			switch (node?.GetValueKind())
			{
				case null: return null;
				case JsonValueKind.String: return node.GetValue<string>();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default:
					string text = node.ToJsonString();
					if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out long whole)) return whole;
					return double.Parse(text, CultureInfo.InvariantCulture);
			}
		}
	}
}
