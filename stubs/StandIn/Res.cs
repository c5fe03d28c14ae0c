// Stand-in for the device's resource table (what aapt compiles into the app): ids come from the
// app's `Resource` class (its nested classes, read by reflection), values and files from
// <AppContext.BaseDirectory>/Resources (values/*.xml, layout/, drawable/, raw/, anim/ ...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace StandIn
{
	static class Res
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		static Type resourceClass;
		// type ("string", "layout" ...) -> name -> id, and id -> its names.
		static readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>();
		static readonly Dictionary<int, List<string>> names = new Dictionary<int, List<string>>();
		static readonly Dictionary<int, string> types = new Dictionary<int, string>();
		static Dictionary<string, XElement> values;
		static int synthetic = -1000;

		public static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

		public static XName Android(string name) => android + name;

		/// <summary>Reads the ids of the app's Resource class.</summary>
		public static void Load(Assembly app)
		{
			ids.Clear();
			names.Clear();
			types.Clear();
			values = null;
			resourceClass = app?.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested && t.GetNestedTypes().Length > 0);
			if (resourceClass == null) return;
			foreach (var nested in resourceClass.GetNestedTypes())
			{
				string type = TypeName(nested.Name);
				var table = ids[type] = new Dictionary<string, int>();
				foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
				{
					if (field.FieldType != typeof(int)) continue;
					int id = (int)field.GetValue(null);
					table[field.Name] = id;
					types[id] = type;
					if (!names.TryGetValue(id, out var list)) names[id] = list = new List<string>();
					list.Add(field.Name);
				}
			}
		}

		static string TypeName(string nested) => nested switch
		{
			"Animation" => "anim",
			_ => nested.ToLowerInvariant(),
		};

		/// <summary>The id of a resource name, 0 when the app has none; ids named only in a layout get a number of their own.</summary>
		public static int Id(string type, string name, bool create = false)
		{
			if (ids.TryGetValue(type, out var table) && table.TryGetValue(name, out int id)) return id;
			if (!create) return 0;
			if (!ids.TryGetValue(type, out table)) ids[type] = table = new Dictionary<string, int>();
			table[name] = id = synthetic--;
			names[id] = new List<string> { name };
			types[id] = type;
			return id;
		}

		/// <summary>The type of an id ("drawable", "color" ...), null when unknown.</summary>
		public static string TypeOf(int id) => types.TryGetValue(id, out var t) ? t : null;

		/// <summary>The first name of an id, for the screen; null when it has none.</summary>
		public static string Name(int id) => names.TryGetValue(id, out var list) ? list[0] : null;

		/// <summary>The name of the id that exists as a resource, or NotFoundException as Android throws.</summary>
		public static string Resolve(int id, string what, Func<string, bool> exists)
		{
			if (names.TryGetValue(id, out var list))
				foreach (var name in list)
					if (exists(name)) return name;
			throw new Android.Content.Res.Resources.NotFoundException($"{what} resource ID #0x{id:x}");
		}

		public static bool IsFramework(int id) => id != 0 && (uint)id >> 24 == 0x01;

		static Dictionary<string, XElement> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, XElement>();
				var dir = Path.Combine(Folder, "values");
				if (Directory.Exists(dir))
					foreach (var file in Directory.GetFiles(dir, "*.xml").OrderBy(f => f))
						foreach (var e in XDocument.Load(file).Root.Elements())
						{
							string kind = e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName;
							if (kind == "integer-array" || kind == "string-array") kind = "array";
							values[kind + "/" + (string)e.Attribute("name")] = e;
						}
				return values;
			}
		}

		public static XElement Value(string kind, string name) => Values.TryGetValue(kind + "/" + name, out var e) ? e : null;

		public static string String(int id) => Text(Value("string", Resolve(id, "String", n => Value("string", n) != null)).Value);

		public static string[] Array(int id) =>
			Value("array", Resolve(id, "Array", n => Value("array", n) != null)).Elements("item").Select(i => Text(i.Value)).ToArray();

		/// <summary>A value as aapt keeps it: references followed, quotes and escapes undone, white space folded.</summary>
		public static string Text(string raw)
		{
			if (raw.StartsWith("@string/")) return Text(Value("string", raw.Substring(8))?.Value ?? throw new Android.Content.Res.Resources.NotFoundException(raw));
			var sb = new StringBuilder();
			bool quoted = false, space = false;
			string s = raw.Trim();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '"') { quoted = !quoted; continue; }
				if (c == '\\' && i + 1 < s.Length)
				{
					c = s[++i];
					sb.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c);
					space = false;
					continue;
				}
				if (char.IsWhiteSpace(c) && !quoted)
				{
					if (!space) sb.Append(' ');
					space = true;
					continue;
				}
				sb.Append(c);
				space = false;
			}
			return sb.ToString();
		}

		/// <summary>The file of a resource in a folder (layout, drawable, raw, anim ...), any extension.</summary>
		public static string File(string folder, string name)
		{
			var dir = Path.Combine(Folder, folder);
			if (!Directory.Exists(dir)) return null;
			return Directory.GetFiles(dir, name + ".*").FirstOrDefault();
		}

		public static string File(int id, string folder) => File(folder, Resolve(id, folder, n => File(folder, n) != null));

		public static XElement Xml(int id, string folder) => XDocument.Load(File(id, folder)).Root;

		/// <summary>Resolves "@type/name" (or "@+id/name", "@android:type/name") to an id; 0 when not a reference.</summary>
		public static int Reference(string value)
		{
			if (value == null || !value.StartsWith("@")) return 0;
			var parts = value.TrimStart('@', '+').Split('/');
			if (parts.Length != 2) return 0;
			if (parts[0].StartsWith("android:")) return Framework(parts[0].Substring(8), parts[1]);
			return Id(parts[0] == "mipmap" ? "drawable" : parts[0], parts[1], parts[0] == "id");
		}

		static int Framework(string type, string name)
		{
			var nested = typeof(Android.Resource).GetNestedTypes().FirstOrDefault(t => t.Name.ToLowerInvariant() == type);
			var field = nested?.GetFields().FirstOrDefault(f => f.Name.ToLowerInvariant() == name.Replace("_", ""));
			return field == null ? 0 : (int)field.GetValue(null);
		}

		/// <summary>The manifest's package name.</summary>
		public static string Package()
		{
			var file = Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml");
			return System.IO.File.Exists(file) ? (string)XDocument.Load(file).Root.Attribute("package") : null;
		}
	}
}
