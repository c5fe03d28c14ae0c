// Stands in for Realm .NET: the base class of the models. The models keep plain auto-properties;
// the store finds their changes when a write commits and raises PropertyChanged for them then.
using System.ComponentModel;
using System.Threading;

namespace Realms
{
	public abstract class RealmObject : INotifyPropertyChanged
	{
		internal Store store;                   // the store managing the object, if any
		internal object[] committed;            // its values at the last commit (Model.Read)
		internal SynchronizationContext context; // where its PropertyChanged is raised

		protected RealmObject()
		{
			Model.Of(GetType()).FillLists(this);
		}

		/// <summary>Raised after a write commits, once for each property the write changed.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		internal void Raise(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
	}
}
