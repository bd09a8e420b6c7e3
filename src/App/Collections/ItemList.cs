/*
 * Holds items in a linked list, appending each to the end so enumeration returns them in the order
 * added.
 */
using System.Collections;
using System.Collections.Generic;
using Item = ContentOperations.ContentOperation;

namespace App.Collections {
internal class ItemList : IEnumerable<Item>, IEnumerable {
private readonly LinkedList<Item> items;
public void Add(Item item) {
this.items.AddLast(item);
}
public IEnumerator<Item> GetEnumerator() {
return this.items.GetEnumerator();
}
/// <summary>
/// Non-generic enumeration reuses the generic enumerator.
/// </summary>
IEnumerator IEnumerable.GetEnumerator() {
return this.GetEnumerator();
}
public ItemList() {
this.items = new LinkedList<Item>();
}
}
}
