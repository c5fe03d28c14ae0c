// Stand-in for Android.Content.ISharedPreferences and its editor: one map per name, kept in
// <StandIn.AppData.Folder>/shared_prefs/<name>.xml as Android keeps it, read once per device start.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
	public interface ISharedPreferences
	{
		int GetInt(string key, int defValue);
		string GetString(string key, string defValue);
		bool GetBoolean(string key, bool defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor PutString(string key, string value);
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		void Apply();
		bool Commit();
	}

	sealed class SharedPreferences : ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();

		readonly string file;
		readonly Dictionary<string, object> map = new Dictionary<string, object>();

		/// <summary>Forgets the loaded maps (a fresh device reads the files again).</summary>
		internal static void Reset() => open.Clear();

		internal static SharedPreferences Get(string name)
		{
			lock (open)
			{
				if (!open.TryGetValue(name, out var prefs)) open[name] = prefs = new SharedPreferences(name);
				return prefs;
			}
		}

		SharedPreferences(string name)
		{
			file = Path.Combine(StandIn.AppData.Folder, "shared_prefs", name + ".xml");
			if (!File.Exists(file)) return;
			foreach (var e in XDocument.Load(file).Root.Elements())
			{
				string key = (string)e.Attribute("name");
				map[key] = e.Name.LocalName switch
				{
					"int" => (int)e.Attribute("value"),
					"boolean" => (bool)e.Attribute("value"),
					_ => e.Value,
				};
			}
		}

		T Get<T>(string key, T defValue)
		{
			// A stored value of another type gives the default here, where Android throws
			// ClassCastException.
			lock (map) return map.TryGetValue(key, out var v) && v is T t ? t : defValue;
		}

		public int GetInt(string key, int defValue) => Get(key, defValue);
		public string GetString(string key, string defValue) => Get(key, defValue);
		public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
		public ISharedPreferencesEditor Edit() => new Editor(this);

		void Save(Dictionary<string, object> changes)
		{
			lock (map)
			{
				foreach (var c in changes) map[c.Key] = c.Value;
				var root = new XElement("map", map.Select(p => p.Value switch
				{
					int i => new XElement("int", new XAttribute("name", p.Key), new XAttribute("value", i.ToString(CultureInfo.InvariantCulture))),
					bool b => new XElement("boolean", new XAttribute("name", p.Key), new XAttribute("value", b ? "true" : "false")),
					_ => new XElement("string", new XAttribute("name", p.Key), p.Value),
				}));
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				new XDocument(root).Save(file);
			}
		}

		sealed class Editor : ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly Dictionary<string, object> changes = new Dictionary<string, object>();

			public Editor(SharedPreferences prefs) { this.prefs = prefs; }

			ISharedPreferencesEditor Put(string key, object value)
			{
				changes[key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
			public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
			public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);

			/// <summary>
			/// Writes the file before returning, where Android's apply updates memory at once and
			/// writes to disk in the background.
			/// </summary>
			public void Apply()
			{
				prefs.Save(changes);
				changes.Clear();
			}

			/// <summary>
			/// Always gives true; a failed write throws from Save instead, where Android's commit
			/// returns false.
			/// </summary>
			public bool Commit()
			{
				Apply();
				return true;
			}
		}
	}
}
