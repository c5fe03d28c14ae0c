// Stands in for Realm .NET: an instance opened on a realm file. Every instance of a path shares one
// store, so all of them see the same objects; a write commits to the file, and its changes are
// then raised later on the thread's synchronisation context (the main loop's here).
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Realms.Exceptions;

namespace Realms
{
	public class Realm : IDisposable
	{
		internal readonly Store store;
		internal readonly SynchronizationContext context;

		public RealmConfigurationBase Config { get; }

		public bool IsClosed { get; private set; }

		public bool IsInTransaction => !IsClosed && store.Writer == this;

		internal Realm(RealmConfigurationBase config, Store store, SynchronizationContext context)
		{
			Config = config;
			this.store = store;
			this.context = context;
		}

		/// <summary>Opens the file at config.DatabasePath (creating it, or migrating it first when needed).</summary>
		public static Realm GetInstance(RealmConfigurationBase config) => Store.Open(config);

		/// <summary>Deletes the file; no instance of it may be open.</summary>
		public static void DeleteRealm(RealmConfigurationBase configuration) => Store.Delete(configuration.DatabasePath);

		public static bool Compact(RealmConfigurationBase config) => Store.Compact(config.DatabasePath);

		/// <summary>The objects of a class in the order they were added, read anew by every query.</summary>
		public IQueryable<T> All<T>() where T : RealmObject
		{
			Open();
			return new RealmResults<T>(this);
		}

		/// <summary>Runs the action in a write transaction and commits it; if the action throws, the changes
		/// are undone.</summary>
		public void Write(Action action)
		{
			Open();
			store.Begin(this);
			try
			{
				action();
			}
			catch
			{
				store.Rollback();
				throw;
			}
			store.Commit();
		}

		/// <summary>Runs the write here and now; the task completes later, through the synchronisation context,
		/// after the write's notifications.</summary>
		public Task WriteAsync(Action<Realm> action)
		{
			var done = new TaskCompletionSource();
			Exception error = null;
			try
			{
				Write(() => action(this));
			}
			catch (Exception e)
			{
				error = e;
			}
			(SynchronizationContext.Current ?? context).Post(_ =>
			{
				if (error == null)
					done.SetResult();
				else
					done.SetException(error);
			}, null);
			return done.Task;
		}

		/// <summary>Manages the object and the objects its links and lists reach. An object whose primary key
		/// is taken updates the one holding it when update is true, else throws.</summary>
		public T Add<T>(T obj, bool update = false) where T : RealmObject
		{
			Writing();
			return (T)store.Add(obj, update, context);
		}

		public void Remove(RealmObject obj)
		{
			Writing();
			store.Remove(new[] { obj });
		}

		public void RemoveAll<T>() where T : RealmObject
		{
			Writing();
			store.Remove(store.Table(typeof(T)).ToList());
		}

		public void RemoveAll()
		{
			Writing();
			store.RemoveAll();
		}

		public void Dispose()
		{
			if (IsClosed)
				return;
			IsClosed = true;
			store.Close(this);
		}

		void Open()
		{
			if (IsClosed)
				throw new RealmClosedException("This realm instance has been closed.");
		}

		void Writing()
		{
			Open();
			if (store.Writer != this)
				throw new InvalidOperationException("Objects can be changed only inside a write transaction.");
		}
	}
}
