using System.Collections;
using System.Collections.Generic;

namespace App.Collections {
/// <summary>
/// Keeps items in insertion order; Add appends at the end and enumeration yields them first to
/// last.
/// </summary>
internal class ItemList : IEnumerable<App.Model.Item>, IEnumerable {
private readonly LinkedList<App.Model.Item> items;
public void Add(App.Model.Item item) {
// Duplicates and null are accepted.
this.items.AddLast(item);
}
public IEnumerator<App.Model.Item> GetEnumerator() {
return (IEnumerator<App.Model.Item>)this.items.GetEnumerator();
}
IEnumerator IEnumerable.GetEnumerator() {
return this.GetEnumerator();
}
public ItemList() {
this.items = new LinkedList<App.Model.Item>();
}
}
}
