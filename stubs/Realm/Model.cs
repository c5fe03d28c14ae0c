// Stands in for Realm .NET: what the store knows of a model class (the properties it keeps, fast
// getters and setters for them, and the schema saved with the file).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Realms
{
	enum Kind { Value, Object, List }

	sealed class Property
	{
		public string Name;        // the C# name, as PropertyChanged gives it
		public string StoredName;  // the name in the file ([MapTo])
		public Kind Kind;
		public Type Type;          // the value's type, or the list's element type
		public string TypeName;
		public Func<object, object> Get;
		public Action<object, object> Set;  // none for lists
	}

	/// <summary>A model class: public read-write properties and get-only IList properties are kept.</summary>
	sealed class Model
	{
		static readonly ConcurrentDictionary<Type, Model> models = new ConcurrentDictionary<Type, Model>();
		static List<Model> all;

		public readonly Type Type;
		public readonly string Name;
		public readonly List<Property> Properties = new List<Property>();
		public readonly Property PrimaryKey;
		readonly List<(FieldInfo field, Type listType)> lists = new List<(FieldInfo, Type)>();

		public static Model Of(Type type) => models.GetOrAdd(type, t => new Model(t));

		/// <summary>Every RealmObject class of the loaded assemblies that use this one: the schema of every file.</summary>
		public static List<Model> All
		{
			get
			{
				if (all == null)
				{
					string name = typeof(RealmObject).Assembly.GetName().Name;
					all = AppDomain.CurrentDomain.GetAssemblies()
						.Where(a => a.GetReferencedAssemblies().Any(r => r.Name == name))
						.SelectMany(a => a.GetTypes())
						.Where(t => t.IsClass && !t.IsAbstract && t.IsSubclassOf(typeof(RealmObject)))
						.OrderBy(t => t.FullName, StringComparer.Ordinal)
						.Select(Of).ToList();
				}
				return all;
			}
		}

		/// <summary>Class name -> stored property name -> type, as saved with the file.</summary>
		public static Dictionary<string, Dictionary<string, string>> Schema() =>
			All.ToDictionary(m => m.Name, m => m.Properties.ToDictionary(p => p.StoredName, p => p.TypeName + (p == m.PrimaryKey ? " primary" : "")));

		Model(Type type)
		{
			Type = type;
			Name = type.Name;
			foreach (var info in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (info.GetIndexParameters().Length > 0)
					continue;
				var t = info.PropertyType;
				var property = new Property { Name = info.Name, StoredName = info.GetCustomAttribute<MapToAttribute>()?.Mapping ?? info.Name, Get = Getter(info) };
				if (info.GetSetMethod() == null && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IList<>))
				{
					var field = info.DeclaringType.GetField("<" + info.Name + ">k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
					if (field == null)
						continue;
					property.Kind = Kind.List;
					property.Type = t.GetGenericArguments()[0];
					property.TypeName = "list<" + property.Type.Name + ">";
					lists.Add((field, typeof(RealmList<>).MakeGenericType(property.Type)));
				}
				else if (info.GetSetMethod() != null)
				{
					property.Kind = typeof(RealmObject).IsAssignableFrom(t) ? Kind.Object : Kind.Value;
					property.Type = t;
					property.TypeName = t.Name;
					property.Set = Setter(info);
				}
				else
					continue;
				if (info.IsDefined(typeof(PrimaryKeyAttribute)))
					PrimaryKey = property;
				Properties.Add(property);
			}
		}

		static Func<object, object> Getter(PropertyInfo info)
		{
			var o = Expression.Parameter(typeof(object));
			var get = Expression.Property(Expression.Convert(o, info.DeclaringType), info);
			return Expression.Lambda<Func<object, object>>(Expression.Convert(get, typeof(object)), o).Compile();
		}

		static Action<object, object> Setter(PropertyInfo info)
		{
			var o = Expression.Parameter(typeof(object));
			var v = Expression.Parameter(typeof(object));
			var set = Expression.Assign(Expression.Property(Expression.Convert(o, info.DeclaringType), info), Expression.Convert(v, info.PropertyType));
			return Expression.Lambda<Action<object, object>>(set, o, v).Compile();
		}

		/// <summary>Gives a new object its empty lists (the models' get-only IList properties).</summary>
		public void FillLists(RealmObject o)
		{
			foreach (var (field, listType) in lists)
				if (field.GetValue(o) == null)
					field.SetValue(o, Activator.CreateInstance(listType, o));
		}

		/// <summary>The object's current values, in Properties order; a list gives a copy of its items.</summary>
		public object[] Read(RealmObject o)
		{
			var values = new object[Properties.Count];
			for (int i = 0; i < values.Length; i++)
				values[i] = Properties[i].Kind == Kind.List ? ((IRealmList)Properties[i].Get(o)).Items : Properties[i].Get(o);
			return values;
		}

		/// <summary>Puts values taken by Read back into the object.</summary>
		public void Restore(RealmObject o, object[] values)
		{
			for (int i = 0; i < values.Length; i++)
				if (Properties[i].Kind == Kind.List)
					((IRealmList)Properties[i].Get(o)).Reset((object[])values[i]);
				else
					Properties[i].Set(o, values[i]);
		}

		/// <summary>The objects these values refer to, through links and lists.</summary>
		public static IEnumerable<RealmObject> Links(object[] values)
		{
			foreach (var v in values)
				if (v is RealmObject r)
					yield return r;
				else if (v is object[] items)
					foreach (var item in items)
						if (item is RealmObject x)
							yield return x;
		}
	}
}
