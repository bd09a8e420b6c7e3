/*
 * Lazily reads the private part of the running assembly's file version, once, and gives null when
 * that part is zero.
 */
using System;
using System.Diagnostics;
using System.Reflection;

internal static class NullableSource
{
    internal static readonly Lazy<int?> ValueHolder = new Lazy<int?>(() =>
    {
        int build = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FilePrivatePart;
        return build == 0 ? (int?)null : build;
    });
}
