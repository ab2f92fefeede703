using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace weldavik.definition
{
	/// <summary>
	/// The native definition item: its id, name and description, the id first.
	/// A zero-filled item is an empty one.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 96)]
	[NativeCppClass]
	public struct Item
	{
		internal std.bn @Id;

		internal std.bn @Name;

		internal std.bn @Description;
	}

	/// <summary>
	/// The native node: its item first, then its children and the next of its siblings.
	/// A zero-filled node is an empty one with no children.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 112)]
	[NativeCppClass]
	public struct Node
	{
		internal Item @Item;

		internal fl @Children;

		internal unsafe Node* @Next;
	}
}
