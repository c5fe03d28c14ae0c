// Stand-in for Java.Interop: the peer interface and peer-member tables that generated bindings use.
// Members resolve through the stand-in Java VM (StandIn.Jvm): "name.signature" strings name the
// method, arguments are JniArgumentValue slots read as the signature says.
using System;
using StandIn;

namespace Java.Interop
{
	/// <summary>
	/// Declares no members in this stub, unlike Java.Interop, whose IJavaPeerable exposes the peer
	/// reference and peer state.
	/// </summary>
	public interface IJavaPeerable : IDisposable
	{
	}

	public partial class JniPeerMembers
	{
		JniType peer_type;

		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods(this);
			StaticMethods = new JniStaticMethods(this);
			StaticFields = new JniStaticFields(this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => peer_type ??= new JniType(JniPeerTypeName);
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		internal JavaClass Class => Jvm.FindClass(JniPeerTypeName);

		/// <summary>Splits "name.signature" at the first dot.</summary>
		internal static (string, string) Split(string encodedMember)
		{
			int dot = encodedMember.IndexOf('.');
			return (encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1));
		}

		internal static unsafe object[] Arguments(string signature, JniArgumentValue* parameters) =>
			parameters == null ? new object[0] : Jvm.Arguments(signature, (IntPtr) parameters);

		internal static JniObjectReference Local(object target) => new JniObjectReference(Jvm.NewRef(target));

		internal static object Target(IJavaPeerable self) => Jvm.Deref(((Java.Lang.Object) self).Handle);
	}

	public sealed class JniType
	{
		internal JniType(string name) { PeerReference = new JniObjectReference(Jvm.NewRef(Jvm.FindClass(name))); }

		public JniObjectReference PeerReference { get; }
	}

	public readonly struct JniObjectReference
	{
		public JniObjectReference(IntPtr handle) { Handle = handle; }

		public IntPtr Handle { get; }
	}

	public sealed unsafe class JniInstanceMethods
	{
		readonly JniPeerMembers members;

		internal JniInstanceMethods(JniPeerMembers members) { this.members = members; }

		/// <summary>Allocates the Java object; its constructor runs in FinishCreateInstance, once the peer holds the handle.</summary>
		public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
		{
			// Always allocates without running a constructor, ignoring the signature, declaring
			// type and arguments; Java.Interop can instead create and construct the object here in
			// one step.
			var c = members.Class;
			return JniPeerMembers.Local(c.Allocate(c));
		}

		public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) =>
			Jvm.Invoke(JniPeerMembers.Target(self), "<init>", constructorSignature, JniPeerMembers.Arguments(constructorSignature, parameters));

		public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);

		public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Invoke(encodedMember, self, parameters);

		public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
			JniPeerMembers.Local(Invoke(encodedMember, self, parameters));

		object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
		{
			var (name, signature) = JniPeerMembers.Split(encodedMember);
			return Jvm.Invoke(JniPeerMembers.Target(self), name, signature, JniPeerMembers.Arguments(signature, parameters));
		}
	}

	public sealed unsafe class JniStaticMethods
	{
		readonly JniPeerMembers members;

		internal JniStaticMethods(JniPeerMembers members) { this.members = members; }

		public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Invoke(encodedMember, parameters);

		public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => (bool) Invoke(encodedMember, parameters);

		public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => JniPeerMembers.Local(Invoke(encodedMember, parameters));

		object Invoke(string encodedMember, JniArgumentValue* parameters)
		{
			var (name, signature) = JniPeerMembers.Split(encodedMember);
			return Jvm.InvokeStatic(members.Class, name, signature, JniPeerMembers.Arguments(signature, parameters));
		}
	}

	public sealed class JniStaticFields
	{
		readonly JniPeerMembers members;

		internal JniStaticFields(JniPeerMembers members) { this.members = members; }

		/// <summary>Reads "NAME.Z".</summary>
		public bool GetBooleanValue(string encodedMember) => (bool) members.Class.StaticFields[JniPeerMembers.Split(encodedMember).Item1];
	}

	/// <summary>One JNI argument slot: 8 bytes holding a primitive or a reference.</summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue
	{
		[System.Runtime.InteropServices.FieldOffset(0)] bool z;
		[System.Runtime.InteropServices.FieldOffset(0)] double d;
		[System.Runtime.InteropServices.FieldOffset(0)] IntPtr l;

		/// <summary>
		/// Only bool, double and IntPtr slots can be built here, unlike Java.Interop, which also
		/// has constructors for sbyte, char, short, int, long, float and object references.
		/// </summary>
		public JniArgumentValue(bool value) : this() { z = value; }
		public JniArgumentValue(double value) : this() { d = value; }
		public JniArgumentValue(IntPtr value) : this() { l = value; }
	}
}
