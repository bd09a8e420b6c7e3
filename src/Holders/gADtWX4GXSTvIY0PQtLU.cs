using System.Threading;

internal static class gADtWX4GXSTvIY0PQtLU
{
    internal delegate void LockCall(object target, ref bool lockTaken);

    internal static readonly LockCall Tpw4GrgaH6h = (object target, ref bool lockTaken) => Monitor.Enter(target, ref lockTaken);

    internal static void Kl346hY0AJi(object target, ref bool lockTaken, LockCall call) => call(target, ref lockTaken);
}
