/*
 * Declares ordered lookups: the nearest entry after or before a probe, optionally including an
 * equal key, and forward or backward scans over a range.
 */
using System;
using System.Collections.Generic;

namespace SortedMaps
{
    internal interface ISortedMap<TKey, TValue>
    {
        KeyValuePair<TKey, TValue> FindNext(IComparable<TKey> key, bool inclusive);
        KeyValuePair<TKey, TValue> FindPrev(IComparable<TKey> key, bool inclusive);
        IEnumerable<KeyValuePair<TKey, TValue>> ScanForward(Comparison.IKeyComparer<TKey> range);
        IEnumerable<KeyValuePair<TKey, TValue>> ScanBackward(Comparison.IKeyComparer<TKey> range);
    }
}
