using System;
using System.Runtime.InteropServices;
using weldavik.bridge.definition;

// Stands in for the native host: it owns the tree's root, a zero-filled native node, and
// hands it to the bridge by pointer.
unsafe
{
	weldavik.definition.Node* native = (weldavik.definition.Node*)NativeMemory.AllocZeroed((nuint)sizeof(weldavik.definition.Node));
	Node root = new Node(native);

	Node fruit = root.nodeAdd(new Item("fruit", "Fruit", "Things that grow on plants"));
	Console.WriteLine(fruit.GetItem().Id);
	Node apple = fruit.nodeAdd("fruit.apple", "Apple", "A round fruit");
	Console.WriteLine("  " + apple.GetItem().Id);
	Node vegetable = root.nodeAdd("vegetable", "Vegetable", "Plants eaten whole");
	Console.WriteLine(vegetable.GetItem().Id);
}
