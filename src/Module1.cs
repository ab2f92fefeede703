using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	/// <summary>
	/// The native UTF-16 string: its characters, null-terminated, and their count.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	internal struct bn
	{
		internal unsafe char* @Ptr;

		internal long @Length;
	}
}
/// <summary>
/// The native list of a node's children, linked through each child's next sibling.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct fl
{
	internal unsafe weldavik.definition.Node* @First;
}
/// <summary>
/// The module's native functions, over unmanaged memory.
/// </summary>
internal static class Module1
{
	internal unsafe static void* @new(ulong size)
	{
		return NativeMemory.Alloc((nuint)size);
	}

	internal unsafe static void delete(void* pointer, ulong size)
	{
		NativeMemory.Free(pointer);
	}

	internal unsafe static void aqe(void* pointer)
	{
		NativeMemory.Free(pointer);
	}

	internal unsafe static void __ExceptionPtrCopy(void* destination, void* source)
	{
		Buffer.MemoryCopy(source, destination, 16, 16);
	}

	internal unsafe static void __ExceptionPtrDestroy(void* pointer)
	{
		NativeMemory.Clear(pointer, 16);
	}

	/// <summary>
	/// Builds a native string in place from a null-terminated one; a null one becomes empty.
	/// </summary>
	internal unsafe static void bnConstruct(std.bn* text, char* source)
	{
		long length = MemoryMarshal.CreateReadOnlySpanFromNullTerminated(source).Length;
		text->Ptr = (char*)NativeMemory.AllocZeroed((nuint)(length * 2 + 2));
		Buffer.MemoryCopy(source, text->Ptr, length * 2, length * 2);
		text->Length = length;
	}

	internal unsafe static string afq(std.bn* text)
	{
		return new string(text->Ptr, 0, (int)text->Length);
	}

	internal unsafe static weldavik.definition.Item* ItemConstruct(weldavik.definition.Item* item, char* id, char* name, char* description)
	{
		bnConstruct(&item->Id, id);
		bnConstruct(&item->Name, name);
		bnConstruct(&item->Description, description);
		return item;
	}

	internal unsafe static void aft(weldavik.definition.Item* item)
	{
		NativeMemory.Free(item->Id.Ptr);
		NativeMemory.Free(item->Name.Ptr);
		NativeMemory.Free(item->Description.Ptr);
	}

	internal unsafe static void alj(fl* list)
	{
		list->First = null;
	}

	/// <summary>
	/// Makes a child node holding a copy of the item, appends it to the node's children and
	/// returns it.
	/// </summary>
	internal unsafe static weldavik.definition.Node* aqs(weldavik.definition.Node* node, weldavik.definition.Item* item)
	{
		weldavik.definition.Node* child = (weldavik.definition.Node*)@new((ulong)sizeof(weldavik.definition.Node));
		ItemConstruct(&child->Item, item->Id.Ptr, item->Name.Ptr, item->Description.Ptr);
		alj(&child->Children);
		child->Next = null;
		weldavik.definition.Node** last = &node->Children.First;
		while (*last != null)
		{
			last = &(*last)->Next;
		}
		*last = child;
		return child;
	}

	/// <summary>
	/// Destroys the node's whole subtree and its item; flag 1 also frees the node's own block.
	/// </summary>
	internal unsafe static void ald(weldavik.definition.Node* node, uint flags)
	{
		weldavik.definition.Node* child = node->Children.First;
		while (child != null)
		{
			weldavik.definition.Node* next = child->Next;
			ald(child, 1u);
			child = next;
		}
		aft(&node->Item);
		if ((flags & 1) != 0)
		{
			delete(node, (ulong)sizeof(weldavik.definition.Node));
		}
	}
}
