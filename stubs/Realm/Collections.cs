// Stands in for Realm .NET: live query results, the models' lists, and change notifications on
// both.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using Realms.Exceptions;

namespace Realms
{
	public interface IRealmCollection<T> : IReadOnlyList<T>
	{
	}

	public delegate void NotificationCallbackDelegate<T>(IRealmCollection<T> sender, ChangeSet changes, Exception error);

	/// <summary>What a committed write changed in a collection: indices into the results as they are now
	/// (DeletedIndices: as they were).</summary>
	public class ChangeSet
	{
		public int[] InsertedIndices { get; }
		public int[] ModifiedIndices { get; }
		public int[] DeletedIndices { get; }

		internal ChangeSet(int[] inserted, int[] modified, int[] deleted)
		{
			InsertedIndices = inserted;
			ModifiedIndices = modified;
			DeletedIndices = deleted;
		}
	}

	public static class CollectionExtensions
	{
		/// <summary>Calls back first with null changes, then after each committed write that changes the
		/// results; always later, on the subscriber's synchronisation context. Dispose the token to stop.</summary>
		public static IDisposable SubscribeForNotifications<T>(this IQueryable<T> results, NotificationCallbackDelegate<T> callback) where T : RealmObject
		{
			var all = (RealmResults<T>)results;
			return new Subscription<T>(all.Realm.store, all.Realm, all, all.Current, callback, SynchronizationContext.Current ?? all.Realm.context);
		}

		/// <summary>The same for a managed object's list.</summary>
		public static IDisposable SubscribeForNotifications<T>(this IList<T> list, NotificationCallbackDelegate<T> callback) where T : RealmObject
		{
			var items = (RealmList<T>)list;
			var owner = items.Owner;
			if (owner.store == null)
				throw new InvalidOperationException("Only the lists of managed objects notify changes.");
			return new Subscription<T>(owner.store, null, items, items.Snapshot, callback, SynchronizationContext.Current ?? owner.context);
		}
	}

	/// <summary>All objects of a class, in the order they were added; every query reads the store anew.</summary>
	sealed class RealmResults<T> : IOrderedQueryable<T>, IRealmCollection<T> where T : RealmObject
	{
		public readonly Realm Realm;
		readonly IQueryable<T> query;

		public RealmResults(Realm realm)
		{
			Realm = realm;
			query = new EnumerableQuery<T>(Live());
		}

		IEnumerable<T> Live()
		{
			foreach (var item in Current())
				yield return item;
		}

		public List<T> Current()
		{
			if (Realm.IsClosed)
				throw new RealmClosedException("This realm instance has been closed.");
			return Realm.store.Table(typeof(T)).Cast<T>().ToList();
		}

		public Type ElementType => typeof(T);
		public Expression Expression => query.Expression;
		public IQueryProvider Provider => query.Provider;
		public int Count => Current().Count;
		public T this[int index] => Current()[index];
		public IEnumerator<T> GetEnumerator() => Current().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	interface IRealmList
	{
		object[] Items { get; }
		void Reset(object[] items);
	}

	/// <summary>A model's get-only list. Objects put in the list of a managed object become managed.</summary>
	sealed class RealmList<T> : IList<T>, IRealmCollection<T>, IRealmList
	{
		readonly List<T> items = new List<T>();
		public readonly RealmObject Owner;

		public RealmList(RealmObject owner)
		{
			Owner = owner;
		}

		T Managed(T item)
		{
			if (item is RealmObject o && Owner.store != null)
				Owner.store.Manage(o, Owner.context);
			return item;
		}

		public T this[int index] { get => items[index]; set => items[index] = Managed(value); }
		public int Count => items.Count;
		public bool IsReadOnly => false;
		public void Add(T item) => items.Add(Managed(item));
		public void Insert(int index, T item) => items.Insert(index, Managed(item));
		public void Clear() => items.Clear();
		public bool Contains(T item) => items.Contains(item);
		public void CopyTo(T[] array, int index) => items.CopyTo(array, index);
		public int IndexOf(T item) => items.IndexOf(item);
		public bool Remove(T item) => items.Remove(item);
		public void RemoveAt(int index) => items.RemoveAt(index);
		public List<T> Snapshot() => new List<T>(items);

		// Enumerates a copy, so the list may change while a LINQ view of it is being enumerated.
		public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)items.ToArray()).GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		object[] IRealmList.Items => items.Cast<object>().ToArray();

		void IRealmList.Reset(object[] values)
		{
			items.Clear();
			items.AddRange(values.Cast<T>());
		}
	}

	interface ISubscription
	{
		Realm Realm { get; }
		void Check(Dictionary<RealmObject, List<string>> changed, Dictionary<RealmObject, bool> touched);
	}

	sealed class Subscription<T> : ISubscription, IDisposable where T : RealmObject
	{
		readonly Store store;
		readonly IRealmCollection<T> sender;
		readonly Func<List<T>> current;
		readonly NotificationCallbackDelegate<T> callback;
		readonly SynchronizationContext context;
		List<T> last;
		bool disposed;

		public Realm Realm { get; }

		public Subscription(Store store, Realm realm, IRealmCollection<T> sender, Func<List<T>> current, NotificationCallbackDelegate<T> callback, SynchronizationContext context)
		{
			this.store = store;
			Realm = realm;
			this.sender = sender;
			this.current = current;
			this.callback = callback;
			this.context = context;
			last = current();
			store.subscriptions.Add(this);
			Post(null);
		}

		/// <summary>After a commit: compares the results with those last seen. An object counts as modified
		/// when it, or an object it reaches through links and lists, changed.</summary>
		public void Check(Dictionary<RealmObject, List<string>> changed, Dictionary<RealmObject, bool> touched)
		{
			var now = current();
			var before = new HashSet<T>(last);
			var after = new HashSet<T>(now);
			var deleted = Enumerable.Range(0, last.Count).Where(i => !after.Contains(last[i])).ToArray();
			var inserted = Enumerable.Range(0, now.Count).Where(i => !before.Contains(now[i])).ToArray();
			var modified = Enumerable.Range(0, now.Count).Where(i => before.Contains(now[i]) && Store.Touched(now[i], changed, touched)).ToArray();
			last = now;
			if (deleted.Length + inserted.Length + modified.Length > 0)
				Post(new ChangeSet(inserted, modified, deleted));
		}

		void Post(ChangeSet changes)
		{
			context.Post(_ =>
			{
				if (!disposed && Realm?.IsClosed != true)
					callback(sender, changes, null);
			}, null);
		}

		public void Dispose()
		{
			disposed = true;
			store.subscriptions.Remove(this);
		}
	}
}
