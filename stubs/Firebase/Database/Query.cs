// Stand-in for the game's server (realtime database), Firebase.Database: references and queries
// into the JSON tree, their reads, writes and value listeners.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Android.Gms.Tasks;

namespace Firebase.Database
{
	public class Query : Java.Lang.Object
	{
		internal readonly string[] Path;
		readonly string orderBy, equalTo;
		readonly int limit;

		internal Query(string[] path, string orderBy, string equalTo, int limit)
		{
			Path = path;
			this.orderBy = orderBy;
			this.equalTo = equalTo;
			this.limit = limit;
		}

		internal string Name => Path.Length == 0 ? null : Path[^1];

		/// <summary>Names the location and its filters, to tell registrations apart.</summary>
		internal string Spec => string.Join("/", Path) + "?" + orderBy + "=" + equalTo + "&" + limit;

		public Query OrderByChild(string path) => new Query(Path, path, equalTo, limit);

		public Query EqualTo(string value) => new Query(Path, orderBy, value, limit);

		public Query LimitToFirst(int limit) => new Query(Path, orderBy, equalTo, limit);

		/// <summary>Reads the value once; the task's result is its DataSnapshot.</summary>
		public Task Get() => Task.From(() => new DataSnapshot(Name, Evaluate(FirebaseDatabase.Load())));

		public IValueEventListener AddValueEventListener(IValueEventListener listener)
		{
			FirebaseDatabase.Add(this, listener);
			return listener;
		}

		public void RemoveEventListener(IValueEventListener listener) => FirebaseDatabase.Remove(this, listener);

		/// <summary>What this query sees of the tree: the value at its path, or with filters the matching
		/// children in their order; objects come out with their children ordered by key.</summary>
		internal JsonNode Evaluate(JsonNode root)
		{
			var node = At(root, Path);
			if (orderBy == null && equalTo == null && limit == 0) return Sorted(node);
			var result = new JsonObject();
			if (node is JsonObject obj)
			{
				var picked = obj.Select(p => (p.Key, p.Value, By: orderBy == null ? JsonValue.Create(p.Key) : At(p.Value, FirebaseDatabase.Split(orderBy))))
					.Where(c => equalTo == null || (c.By?.GetValueKind() == JsonValueKind.String && c.By.GetValue<string>() == equalTo))
					.OrderBy(c => c.By, Comparer<JsonNode>.Create(CompareValues)).ThenBy(c => c.Key, Comparer<string>.Create(CompareKeys))
					.Take(limit == 0 ? int.MaxValue : limit).ToList();
				foreach (var c in picked) result[c.Key] = Sorted(c.Value);
			}
			return result.Count == 0 ? null : result;
		}

		internal static JsonNode At(JsonNode node, string[] path)
		{
			foreach (var name in path) node = node is JsonObject obj && obj.TryGetPropertyValue(name, out var child) ? child : null;
			return node;
		}

		static JsonNode Sorted(JsonNode node)
		{
			if (node is not JsonObject obj) return node?.DeepClone();
			var sorted = new JsonObject();
			foreach (var pair in obj.OrderBy(p => p.Key, Comparer<string>.Create(CompareKeys))) sorted[pair.Key] = Sorted(pair.Value);
			return sorted;
		}

		/// <summary>The server's key order: keys that are 32-bit integers first, by number, then the rest as strings.</summary>
		static int CompareKeys(string a, string b)
		{
			bool aInt = int.TryParse(a, out int x), bInt = int.TryParse(b, out int y);
			if (aInt && bInt) return x.CompareTo(y);
			if (aInt != bInt) return aInt ? -1 : 1;
			return string.CompareOrdinal(a, b);
		}

		/// <summary>The server's value order: no value, false, true, numbers, strings, objects.</summary>
		static int CompareValues(JsonNode a, JsonNode b)
		{
			int rankA = Rank(a), rankB = Rank(b);
			if (rankA != rankB) return rankA.CompareTo(rankB);
			if (rankA == 3) return Number(a).CompareTo(Number(b));
			if (rankA == 4) return string.CompareOrdinal(a.GetValue<string>(), b.GetValue<string>());
			return 0;
		}

		static double Number(JsonNode node) => double.Parse(node.ToJsonString(), CultureInfo.InvariantCulture);

		static int Rank(JsonNode node) => node?.GetValueKind() switch
		{
			null => 0,
			JsonValueKind.False => 1,
			JsonValueKind.True => 2,
			JsonValueKind.Number => 3,
			JsonValueKind.String => 4,
			_ => 5,
		};
	}

	public class DatabaseReference : Query
	{
		static readonly Random random = new Random();
		static long lastPush;
		const string PushChars = "-0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_abcdefghijklmnopqrstuvwxyz";

		internal DatabaseReference(string[] path) : base(path, null, null, 0) { }

		public string Key => Name;

		public DatabaseReference Child(string path) => new DatabaseReference(Path.Concat(FirebaseDatabase.Split(path)).ToArray());

		/// <summary>A child under a new key: 8 characters of time (never repeating here), 12 random ones,
		/// so keys sort in the order they were made.</summary>
		public DatabaseReference Push()
		{
			long time = Math.Max(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), lastPush + 1);
			lastPush = time;
			var key = new char[20];
			for (int i = 7; i >= 0; i--, time /= 64) key[i] = PushChars[(int)(time % 64)];
			for (int i = 8; i < 20; i++) key[i] = PushChars[random.Next(64)];
			return Child(new string(key));
		}

		/// <summary>Writes the value (a HashMap, a boxed value, or null to remove); the task completes with no result.</summary>
		public Task SetValue(Java.Lang.Object value)
		{
			var node = FirebaseDatabase.ToJson(value);
			return Task.From(() =>
			{
				FirebaseDatabase.Write(Path, node);
				return null;
			});
		}
	}
}
