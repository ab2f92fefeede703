/*
 * Exercises the managed Node and Item wrappers over native nodes: each test allocates a
 * zero-filled native root, wraps it, adds children from an Item or from three strings, and reads
 * ids back through GetItem. The last test checks that disposing the wrapper returned by nodeAdd
 * leaves the native child readable through a fresh wrapper on its pointer.
 */
using System.Runtime.InteropServices;
using Xunit;
using weldavik.bridge.definition;

public unsafe class NodeTests
{
	// The tests play the native host: each owns a zero-filled native root node.
	private static weldavik.definition.Node* NewRoot()
	{
		return (weldavik.definition.Node*)NativeMemory.AllocZeroed((nuint)sizeof(weldavik.definition.Node));
	}

	[Fact]
	public void WrapsANativeNodeAndReadsItsId()
	{
		Node root = new Node(NewRoot());
		// A zero-filled root has a null string pointer and zero length, so its id reads as empty.
		Assert.Equal("", root.GetItem().Id);
	}

	[Fact]
	public void AddsAChildFromAnItemAndNothingFromNull()
	{
		Node root = new Node(NewRoot());
		Node child = root.nodeAdd(new Item("a", "Alpha", "first"));
		Assert.Equal("a", child.GetItem().Id);
		// A null item gets null back instead of a child.
		Assert.Null(root.nodeAdd(null));
	}

	[Fact]
	public void AddsAChildAndAGrandchildFromStrings()
	{
		Node root = new Node(NewRoot());
		Node child = root.nodeAdd("a", "Alpha", "first");
		root.nodeAdd("b", "Beta", "second");
		// The grandchild goes under the first child, which by now has "b" as its next sibling.
		Node grandchild = child.nodeAdd("a.1", "Alpha one", "under a");
		Assert.Equal("a", child.GetItem().Id);
		Assert.Equal("a.1", grandchild.GetItem().Id);
	}

	[Fact]
	public void BuildsAnItemFromStrings()
	{
		Assert.Equal("id", new Item("id", "name", "description").Id);
		Assert.Equal("", new Item(null, "name", "description").Id);
	}

	[Fact]
	public void DisposingANonOwningWrapperLeavesTheNode()
	{
		Node child = new Node(NewRoot()).nodeAdd("a", "Alpha", "first");
		weldavik.definition.Node* native = child.GetNativePointer();
		child.Dispose();
		Assert.Equal("a", new Node(native).GetItem().Id);
	}
}
