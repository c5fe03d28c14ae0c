// Stand-in for Java.Interop: the peer interface and peer-member tables that generated bindings use.
using System;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
	}

	public partial class JniPeerMembers
	{
		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
	}
}
