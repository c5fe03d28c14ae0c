// Stands in for Realm .NET: the one store of a realm file, shared by every instance opened on it
// (so all of them see the same objects): the write transaction, change detection at commit,
// notifications, and the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Threading;

namespace Realms
{
	sealed class Store
	{
		static readonly Dictionary<string, Store> stores = new Dictionary<string, Store>();
		static readonly JsonSerializerOptions json = new JsonSerializerOptions { NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals };

		readonly string path;
		ulong version;
		(DateTime, long) written;  // the file's time and length as the store last left it
		Dictionary<Type, List<RealmObject>> tables = new Dictionary<Type, List<RealmObject>>();
		Dictionary<Type, List<RealmObject>> backup;  // the tables as they were when the write began
		readonly List<WeakReference<Realm>> instances = new List<WeakReference<Realm>>();
		internal readonly List<ISubscription> subscriptions = new List<ISubscription>();

		/// <summary>The instance whose write transaction is open, if any.</summary>
		public Realm Writer { get; private set; }

		Store(string path, ulong version)
		{
			this.path = path;
			this.version = version;
		}

		IEnumerable<RealmObject> Objects => tables.Values.SelectMany(t => t);

		/// <summary>The objects of one class, in the order they were added.</summary>
		public List<RealmObject> Table(Type type)
		{
			if (!tables.TryGetValue(type, out var table))
				tables[type] = table = new List<RealmObject>();
			return table;
		}

		/// <summary>A new instance on the path's store. The store is kept for the process, and read from the
		/// file again only when the file was changed from outside or another schema version is asked for.</summary>
		public static Realm Open(RealmConfigurationBase config)
		{
			var context = SynchronizationContext.Current ?? StandIn.MainLoop.Context;
			if (!stores.TryGetValue(config.DatabasePath, out var store) || store.version != config.SchemaVersion || store.written != Stamp(store.path))
				stores[config.DatabasePath] = store = Load(config, context);
			var realm = new Realm(config, store, context);
			store.instances.Add(new WeakReference<Realm>(realm));
			return realm;
		}

		/// <summary>Whether an instance is open; one the app dropped without Dispose stays open until collected.</summary>
		bool IsOpen()
		{
			instances.RemoveAll(w => !w.TryGetTarget(out var r) || r.IsClosed);
			return instances.Count > 0;
		}

		public void Close(Realm realm)
		{
			if (Writer == realm)
				Rollback();
			subscriptions.RemoveAll(s => s.Realm == realm);
		}

		static (DateTime, long) Stamp(string path)
		{
			var file = new FileInfo(path);
			return file.Exists ? (file.LastWriteTimeUtc, file.Length) : default;
		}

		public static void Delete(string path)
		{
			if (stores.TryGetValue(path, out var store) && store.IsOpen())
			{
				// Instances dropped without Dispose are closed once collected, as Realm's finalizer closes them.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				if (store.IsOpen())
					throw new InvalidOperationException("Cannot delete " + path + " while an instance of it is open.");
			}
			stores.Remove(path);
			File.Delete(path);
		}

		/// <summary>Rewrites the file without unused space.</summary>
		public static bool Compact(string path)
		{
			if (!File.Exists(path))
				return false;
			if (!stores.TryGetValue(path, out var store))
				File.WriteAllText(path, JsonNode.Parse(File.ReadAllText(path)).ToJsonString());
			else if (store.Writer == null)
				store.Save();
			return true;
		}

		/// <summary>Reads the file (a new file for a new path), migrating it when the configuration's schema
		/// version is higher than the file's.</summary>
		static Store Load(RealmConfigurationBase config, SynchronizationContext context)
		{
			var store = new Store(config.DatabasePath, config.SchemaVersion);
			if (!File.Exists(store.path))
			{
				store.Save();
				return store;
			}
			using var doc = JsonDocument.Parse(File.ReadAllBytes(store.path));
			var root = doc.RootElement;
			ulong stored = root.GetProperty("SchemaVersion").GetUInt64();
			var schema = root.GetProperty("Schema").Deserialize<Dictionary<string, Dictionary<string, string>>>();
			var callback = (config as RealmConfiguration)?.MigrationCallback;
			bool same = Same(schema, Model.Schema());
			if (config.SchemaVersion < stored || !same && (config.SchemaVersion == stored || callback == null))
				throw new RealmMigrationNeededException("Migration is required for " + store.path + ": the file has schema version " + stored
					+ (same ? "" : " and another schema than the models") + ", the configuration " + config.SchemaVersion + ".");
			store.Read(root.GetProperty("Objects"), schema, context);
			store.written = Stamp(store.path);
			if (stored != config.SchemaVersion)
			{
				var realm = new Realm(config, store, context);
				store.Begin(realm);
				callback?.Invoke(new Migration(realm), stored);
				store.Commit();
				realm.Dispose();
			}
			return store;
		}

		static bool Same(Dictionary<string, Dictionary<string, string>> a, Dictionary<string, Dictionary<string, string>> b) =>
			a.Count == b.Count && a.All(t => b.TryGetValue(t.Key, out var p) && p.Count == t.Value.Count
				&& t.Value.All(x => p.TryGetValue(x.Key, out var y) && y == x.Value));

		void Read(JsonElement objects, Dictionary<string, Dictionary<string, string>> schema, SynchronizationContext context)
		{
			var made = new List<RealmObject>();  // by position in the file, which links and list items give
			var rows = new List<(RealmObject, JsonElement)>();
			foreach (var table in objects.EnumerateObject())
			{
				var model = Model.All.FirstOrDefault(m => m.Name == table.Name);
				foreach (var row in table.Value.EnumerateArray())
				{
					RealmObject o = null;
					if (model != null)
					{
						o = (RealmObject)Activator.CreateInstance(model.Type);
						o.store = this;
						o.context = context;
						Table(model.Type).Add(o);
						rows.Add((o, row));
					}
					made.Add(o);
				}
			}
			foreach (var (o, row) in rows)
			{
				var model = Model.Of(o.GetType());
				var types = schema[model.Name];
				foreach (var p in model.Properties)
				{
					// A property added since the file was written, or of another type now, keeps its default.
					if (!row.TryGetProperty(p.StoredName, out var v) || !types.TryGetValue(p.StoredName, out var t) || t.Split(' ')[0] != p.TypeName)
						continue;
					if (p.Kind == Kind.List)
						((IRealmList)p.Get(o)).Reset(v.EnumerateArray().Select(x => Value(x, p.Type, made)).Where(x => x != null).ToArray());
					else if (Value(v, p.Type, made) is var x && (x != null || !p.Type.IsValueType))
						p.Set(o, x);
				}
				o.committed = model.Read(o);
			}
		}

		static object Value(JsonElement e, Type type, List<RealmObject> made) =>
			e.ValueKind == JsonValueKind.Null ? null
			: typeof(RealmObject).IsAssignableFrom(type) ? made[e.GetInt32()]
			: e.Deserialize(type, json);

		/// <summary>Writes the committed state: schema version, schema, then each class's objects, with links
		/// and list items given as positions of objects in the file.</summary>
		public void Save()
		{
			var ids = new Dictionary<RealmObject, int>();
			foreach (var o in Objects)
				ids[o] = ids.Count;
			using (var file = File.Create(path))
			using (var w = new Utf8JsonWriter(file))
			{
				w.WriteStartObject();
				w.WriteNumber("SchemaVersion", version);
				w.WritePropertyName("Schema");
				JsonSerializer.Serialize(w, Model.Schema());
				w.WriteStartObject("Objects");
				foreach (var (type, table) in tables)
				{
					var model = Model.Of(type);
					w.WriteStartArray(model.Name);
					foreach (var o in table)
					{
						w.WriteStartObject();
						for (int i = 0; i < model.Properties.Count; i++)
						{
							w.WritePropertyName(model.Properties[i].StoredName);
							if (o.committed[i] is object[] items)
							{
								w.WriteStartArray();
								foreach (var item in items)
									Write(w, item, ids);
								w.WriteEndArray();
							}
							else
								Write(w, o.committed[i], ids);
						}
						w.WriteEndObject();
					}
					w.WriteEndArray();
				}
				w.WriteEndObject();
				w.WriteEndObject();
			}
			written = Stamp(path);
		}

		static void Write(Utf8JsonWriter w, object v, Dictionary<RealmObject, int> ids)
		{
			if (v is RealmObject o && ids.TryGetValue(o, out int id))
				w.WriteNumberValue(id);
			else if (v == null || v is RealmObject)
				w.WriteNullValue();
			else  // Realm keeps a DateTimeOffset as a point in time, without its offset
				JsonSerializer.Serialize(w, v is DateTimeOffset d ? d.ToUniversalTime() : v, v.GetType(), json);
		}

		public void Begin(Realm realm)
		{
			if (Writer != null)
				throw new InvalidOperationException("The realm is already in a write transaction.");
			Writer = realm;
			backup = tables.ToDictionary(t => t.Key, t => t.Value.ToList());
		}

		/// <summary>Ends a failed write: the objects, their values and lists go back to the last commit.</summary>
		public void Rollback()
		{
			foreach (var o in Objects)
				o.store = null;
			tables = backup;
			foreach (var o in Objects)
			{
				o.store = this;
				Model.Of(o.GetType()).Restore(o, o.committed);
			}
			Writer = null;
			backup = null;
		}

		/// <summary>Ends the write: manages the objects newly reached through links and lists, finds what
		/// changed since the last commit, saves the file, then posts PropertyChanged and collection changes.</summary>
		public void Commit()
		{
			var changed = new Dictionary<RealmObject, List<string>>();
			try
			{
				foreach (var o in Objects.ToList())
					foreach (var r in Model.Links(Model.Of(o.GetType()).Read(o)))
						Manage(r, o.context);
				foreach (var o in Objects)
				{
					var model = Model.Of(o.GetType());
					var now = model.Read(o);
					if (o.committed == null)
						changed[o] = new List<string>();  // a new object: an insertion, no PropertyChanged
					else
						for (int i = 0; i < now.Length; i++)
							if (now[i] is object[] items ? !items.SequenceEqual((object[])o.committed[i]) : !Equals(now[i], o.committed[i]))
							{
								if (!changed.TryGetValue(o, out var names))
									changed[o] = names = new List<string>();
								if (model.Properties[i].Kind != Kind.List)
									names.Add(model.Properties[i].Name);
							}
					o.committed = now;
				}
				Save();
			}
			finally
			{
				Writer = null;
				backup = null;
			}
			foreach (var (o, names) in changed)
				if (names.Count > 0)
					o.context.Post(_ =>
					{
						foreach (var name in names)
							o.Raise(name);
					}, null);
			var touched = new Dictionary<RealmObject, bool>();
			foreach (var s in subscriptions.ToList())
				s.Check(changed, touched);
		}

		/// <summary>Whether the object, or an object it reaches through links and lists, changed.</summary>
		public static bool Touched(RealmObject o, Dictionary<RealmObject, List<string>> changed, Dictionary<RealmObject, bool> touched)
		{
			if (changed.ContainsKey(o))
				return true;
			if (touched.TryGetValue(o, out bool t))
				return t;
			touched[o] = false;  // stops at cycles
			return touched[o] = Model.Links(o.committed).Any(r => Touched(r, changed, touched));
		}

		/// <summary>Makes the object, and the objects it reaches, managed by this store.</summary>
		public void Manage(RealmObject o, SynchronizationContext context)
		{
			if (o.store == this)
				return;
			if (o.store != null)
				throw new InvalidOperationException("The object belongs to another realm.");
			o.store = this;
			o.context = context;
			Table(o.GetType()).Add(o);
			foreach (var r in Model.Links(Model.Of(o.GetType()).Read(o)))
				Manage(r, context);
		}

		public RealmObject Add(RealmObject o, bool update, SynchronizationContext context)
		{
			var model = Model.Of(o.GetType());
			if (o.store != this && model.PrimaryKey != null)
			{
				var key = model.PrimaryKey.Get(o);
				var existing = Table(o.GetType()).FirstOrDefault(x => Equals(model.PrimaryKey.Get(x), key));
				if (existing != null)
				{
					if (!update)
						throw new InvalidOperationException("A " + model.Name + " with primary key " + key + " already exists.");
					model.Restore(existing, model.Read(o));
					foreach (var r in Model.Links(model.Read(existing)))
						Manage(r, context);
					return existing;
				}
			}
			Manage(o, context);
			return o;
		}

		/// <summary>Removes the objects and takes them out of the links and lists that refer to them.</summary>
		public void Remove(IEnumerable<RealmObject> objects)
		{
			var gone = new HashSet<RealmObject>(objects.Where(o => o.store == this));
			foreach (var table in tables.Values)
				table.RemoveAll(gone.Contains);
			foreach (var o in gone)
				o.store = null;
			foreach (var o in Objects)
			{
				var model = Model.Of(o.GetType());
				var values = model.Read(o);
				for (int i = 0; i < values.Length; i++)
					if (values[i] is RealmObject r && gone.Contains(r))
						model.Properties[i].Set(o, null);
					else if (values[i] is object[] items && items.Any(x => x is RealmObject y && gone.Contains(y)))
						((IRealmList)model.Properties[i].Get(o)).Reset(items.Where(x => !(x is RealmObject y && gone.Contains(y))).ToArray());
			}
		}

		public void RemoveAll()
		{
			foreach (var o in Objects)
				o.store = null;
			tables.Clear();
		}
	}
}
