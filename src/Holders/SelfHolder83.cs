internal static class SelfHolder83
{
    internal delegate int Call(ref byte value);

    internal static readonly Call Instance01 = (ref byte value) => value.GetHashCode();

    internal static int Invoke(ref byte value, Call call) => call(ref value);
}
