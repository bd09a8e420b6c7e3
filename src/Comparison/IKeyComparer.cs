/*
 * Matches keys and exposes lower and upper bounds as comparables.
 */
using System;

namespace Comparison
{
    internal interface IKeyComparer<T>
    {
        bool Matches(T key);
        IComparable<T> GetLowerBound();
        IComparable<T> GetUpperBound();
    }
}
