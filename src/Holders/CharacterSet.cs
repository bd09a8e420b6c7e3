using System;

internal static class CharacterSet
{
    internal static readonly Func<RuntimeTypeHandle, Type> Instance = handle => Type.GetTypeFromHandle(handle);

    internal static Type Kl346hY0AJi(RuntimeTypeHandle handle, Func<RuntimeTypeHandle, Type> call) => call(handle);

    internal static Type Invoke(RuntimeTypeHandle handle, Func<RuntimeTypeHandle, Type> call) => call(handle);
}
