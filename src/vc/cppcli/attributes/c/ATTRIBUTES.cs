/*
 * Declares the managed shapes used to work with native code: value types whose StructLayout Size
 * fixes how many bytes they span while naming at most one field, helper classes that hold
 * unmanaged memory and release it on Dispose, and the Node wrapper over a native node pointer.
 * StringMarshaler copies a string into unmanaged UTF-16 memory and writes that address into a slot
 * the caller supplies. marshal_context collects such helpers in a list and disposes them together,
 * which is how Item's string constructor uses it. Node keeps a raw pointer and an ownership flag,
 * and its native calls go through Module1 with that stored pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace vc.cppcli.attributes.c
{
	/// <summary>
	/// Assembly-level marker that may be applied several times; the constructor discards name, so
	/// an instance carries no data.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}
namespace msclr.interop
{
	internal class context_node_base
	{
		/// <summary>
		/// Static, so one value is shared by every derived class such as NativeBuffer and
		/// StringMarshaler; it starts true and nothing here changes it.
		/// </summary>
		public static bool _Needs_Context = true;

		public context_node_base()
		{
		}
	}
	internal class NativeBuffer : context_node_base, IDisposable
	{
		/// <summary>
		/// Native address handed to Module1.aqe whenever this buffer is released.
		/// </summary>
		private unsafe sbyte* _ptr;

		private unsafe void finalize()
		{
			Module1.aqe(_ptr);
			GC.KeepAlive(this);
		}

		private unsafe void @__delDtor()
		{
			Module1.aqe(_ptr);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Both branches end in the same Module1.aqe release: the disposing path calls it directly,
		/// and the other path reaches it through __delDtor.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				Module1.aqe(_ptr);
				GC.KeepAlive(this);
			}
			else
			{
				@__delDtor();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			// SuppressFinalize follows the release so the runtime skips finalization of this
			// object, and KeepAlive keeps it reachable until the release has finished.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	internal class StringMarshaler : context_node_base, IDisposable
	{
		/// <summary>
		/// Address of the unmanaged UTF-16 copy, or zero when the source string was null.
		/// </summary>
		private nint _ip;

		/// <summary>
		/// Writes the copy's address through _to_object, so the caller's char* points into memory
		/// this object owns and stays valid only until the marshaler is disposed. For "ab", the
		/// buffer holds 'a', 'b' and a terminating zero char. For a null string, both _ip and
		/// *_to_object end up zero.
		/// </summary>
		public unsafe StringMarshaler(char** _to_object, string _from_object)
		{
			_ip = Marshal.StringToHGlobalUni(_from_object);
			*_to_object = (char*)_ip;
			GC.KeepAlive(this);
		}

		private void finalize()
		{
			@__delDtorStatic();
		}

		private void @__delDtorStatic()
		{
			// Skips the free for the zero address produced from a null string.
			if (_ip != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(_ip);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Both branches make the same call, so the outcome does not depend on disposing.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				@__delDtorStatic();
			}
			else
			{
				@__delDtorStatic();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Owns the helpers created while marshaling and disposes them as a group. Callers add entries
	/// to _clean_up_list directly, and each entry must outlive every pointer it handed out.
	/// </summary>
	internal class marshal_context : IDisposable
	{
		internal readonly LinkedList<object> _clean_up_list;

		public marshal_context()
		{
			_clean_up_list = new LinkedList<object>();
		}

		/// <summary>
		/// Walks the list from the first entry added to the last and disposes each one that
		/// implements IDisposable, skipping the rest. Entries stay in the list afterwards, and an
		/// empty list does nothing.
		/// </summary>
		private void finalize()
		{
			LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				IDisposable disposable = enumerator.Current as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Only the disposing path releases the entries; with false nothing happens.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				finalize();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
namespace std
{
	/// <summary>
	/// Size 16 makes the struct span 16 bytes, although Ptr names only the first 8; the contents
	/// are handled through the Module1 exception-pointer calls below.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct exception_ptr
	{
		private long @Ptr;

		[SpecialName]
		public unsafe static void CopyFrom(exception_ptr* destination, exception_ptr* source)
		{
			// A null destination turns the copy into a no-op; source is passed on without a check.
			if (destination != null)
			{
				Module1.__ExceptionPtrCopy(destination, source);
			}
		}

		[SpecialName]
		public unsafe static void Destroy(exception_ptr* pointer)
		{
			Module1.__ExceptionPtrDestroy(pointer);
		}
	}
}
namespace vc.cppcli.attributes.h
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}
/// <summary>
/// Eight bytes wide. Construct initializes the struct in place by handing its address,
/// reinterpreted as fl*, to Module1.alj.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ChildrenAdd
{
	private long @Cur;

	[SpecialName]
	public unsafe static void Construct(ChildrenAdd* pointer)
	{
		Module1.alj((fl*)pointer);
	}
}
namespace weldavik.bridge.definition
{
	/// <summary>
	/// Wraps a native node pointer without copying it. m_boDelete decides whether Dispose releases
	/// the native node; the constructor leaves it false, so Dispose releases nothing unless a
	/// derived class sets the flag.
	/// </summary>
	public class Node : IDisposable
	{
		protected unsafe weldavik.definition.Node* m_pNode;

		protected bool m_boDelete;

		public unsafe Node(weldavik.definition.Node* node)
		{
			m_pNode = node;
			m_boDelete = false;
		}

		private unsafe void @__delDtor()
		{
			// Release happens only when the node is owned and the pointer is non-null, passing 1u
			// along with the pointer to Module1.ald.
			if (m_boDelete)
			{
				if (m_pNode != null)
				{
					Module1.ald(m_pNode, 1u);
				}
			}
			GC.KeepAlive(this);
		}

		public unsafe weldavik.definition.Node* GetNativePointer()
		{
			weldavik.definition.Node* pNode = m_pNode;
			GC.KeepAlive(this);
			return pNode;
		}

		public unsafe Item GetItem()
		{
			// Reinterprets the node pointer as an item pointer and wraps it in a non-owning Item,
			// so disposing that Item leaves this node's memory alone.
			Item item = new Item((weldavik.definition.Item*)m_pNode);
			GC.KeepAlive(this);
			return item;
		}

		public unsafe Node nodeAdd(Item item)
		{
			// A null item yields null without calling Module1.aqs; otherwise the returned native
			// pointer is wrapped in a new, non-owning Node.
			if (item != null)
			{
				Node result = new Node(Module1.aqs(m_pNode, item.GetNativePointer()));
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return null;
		}

		public Node nodeAdd(string sId, string sName, string sDescription)
		{
			// The Item built here is never null, so this overload always reaches Module1.aqs; that
			// Item wrapper is not disposed here.
			return nodeAdd(new Item(sId, sName, sDescription));
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				__delDtor();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
/// <summary>
/// Each OpaqueBlob type is a fixed-size block: Size sets the total byte count, while the single
/// named field covers only the first 8 bytes, and the remaining bytes have no managed name.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 35)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlob35
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlob36B
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 37)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlob37
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 38)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlob38
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 39)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlob39
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlob40
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 41)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlob41
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 42)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlob42
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 43)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlob43
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlob44B
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 45)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlob45
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 47)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlob47
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 49)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlob49
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 50)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlob50
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 51)]
[NativeCppClass]
[UnsafeValueType]
internal struct OpaqueBlob51
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 52)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlob52
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 68)]
[UnsafeValueType]
[NativeCppClass]
internal struct OpaqueBlob68
{
	private long @Ptr;
}
/// <summary>
/// These variants name a 4-byte int at offset 0 and leave the rest of their Size unnamed; equal
/// sizes across types still make them distinct pointer types.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct OpaqueBlob20A
{
	private int Hash;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct OpaqueBlob28A
{
	private int Hash;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct OpaqueBlob36A
{
	private int Hash;
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct OpaqueBlob44A
{
	private int Hash;
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct OpaqueBlob20B
{
	private int Hash;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct OpaqueBlob28B
{
	private int Hash;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct OpaqueBlob36C
{
	private int Hash;
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct OpaqueBlob44C
{
	private int Hash;
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct OpaqueBlob12
{
	private int Hash;
}
/// <summary>
/// EHParameters is a separate 32-byte nested type, not a field, so an EHExceptionRecord instance
/// holds only Q padded out to 64 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct EHExceptionRecord
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	[CLSCompliant(false)]
	public struct EHParameters
	{
		private long @Q;
	}

	private long @Q;
}
/// <summary>
/// Four-byte handle shapes declared as distinct types, so a pointer to one cannot stand in for
/// another without an explicit cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct NativeDeviceContext
{
	private int @Q;
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HINSTANCE__
{
	private int @Q;
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct NativeWindow
{
	private int @Q;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICLRRuntimeHost
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICorRuntimeHost
{
	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IUnknown
{
	private long @Ptr;
}
/// <summary>
/// Explicit layout places u at offset 0 across all 4 bytes. The nested flag structs are separate
/// type declarations, not overlaid fields, so they add nothing to this struct's layout.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
[NativeCppClass]
internal struct _AMD64_MXCSR_REG
{
	[FieldOffset(0)]
	private int u;

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct AmdMxcsrFlagsA
	{
		private int @InvalidOperation;
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct AmdMxcsrFlagsB
	{
		private int @RoundingControl;
	}
}
/// <summary>
/// Same arrangement as _AMD64_MXCSR_REG: a single 4-byte u, plus nested types that are declarations
/// only.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
[NativeCppClass]
internal struct _ARM64_FPCR_REG
{
	[FieldOffset(0)]
	private int u;

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct Arm64FpcrFlagsA
	{
		private int @AlternativeHalfPrecision;
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct Arm64FpcrFlagsB
	{
		private int @RoundingMode;
	}
}
/// <summary>
/// Same arrangement again: u fills the 4 bytes and the nested structs contribute no fields.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
[NativeCppClass]
internal struct _ARM64_FPSR_REG
{
	[FieldOffset(0)]
	private int u;

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct Arm64FpsrFlagsA
	{
		private int @Flags;
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct Arm64FpsrFlagsB
	{
		private int @Cumulative;
	}
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _CUSTOM_SYSTEM_EVENT_TRIGGER_CONFIG
{
	private long @Hash;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _Collvec
{
	private long @second;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct _Ctypevec
{
	private long @table;
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
[UnsafeValueType]
[NativeCppClass]
internal struct _Cvtvec
{
	private int @dllparent;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct _DEVICE_DATA_SET_RANGE
{
	private long @Parameter;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
[UnsafeValueType]
internal struct _DEVICE_DSM_DEFINITION
{
	private int @DdiFormat;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
[UnsafeValueType]
[NativeCppClass]
internal struct _DEVICE_MANAGE_DATA_SET_ATTRIBUTES
{
	private int @Size;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct _DEVICE_MANAGE_DATA_SET_ATTRIBUTES_OUTPUT
{
	private int @Size;
}
/// <summary>
/// Instances are 16 bytes with only Ptr named; the five nested union types, each with its own
/// nested part type, are declarations and add no fields.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct _EVENT_DATA_DESCRIPTOR
{
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	[NativeCppClass]
	internal struct EventDataUnionA
	{
		[FieldOffset(0)]
		private int @Type;

		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct EventDataUnionAPart
		{
			private short @Reserved;
		}
	}

	[StructLayout(LayoutKind.Explicit, Size = 4)]
	[NativeCppClass]
	internal struct EventDataUnionB
	{
		[FieldOffset(0)]
		private int @Type;

		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct EventDataUnionBPart
		{
			private short @Reserved;
		}
	}

	[StructLayout(LayoutKind.Explicit, Size = 4)]
	[NativeCppClass]
	internal struct EventDataUnionC
	{
		[FieldOffset(0)]
		private int @Type;

		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct EventDataUnionCPart
		{
			private short @Reserved;
		}
	}

	[StructLayout(LayoutKind.Explicit, Size = 4)]
	[NativeCppClass]
	internal struct EventDataUnionD
	{
		[FieldOffset(0)]
		private int @Type;

		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct EventDataUnionDPart
		{
			private short @Reserved;
		}
	}

	[StructLayout(LayoutKind.Explicit, Size = 4)]
	[NativeCppClass]
	internal struct EventDataUnionE
	{
		[FieldOffset(0)]
		private int @Type;

		[StructLayout(LayoutKind.Sequential, Size = 4)]
		[NativeCppClass]
		internal struct EventDataUnionEPart
		{
			private short @Reserved;
		}
	}

	private long @Ptr;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct _EVENT_DESCRIPTOR
{
	private long @Id;
}
