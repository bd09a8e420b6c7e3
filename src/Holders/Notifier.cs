using System;

internal static class Notifier
{
    internal static readonly Func<char, byte[]> Default = character => BitConverter.GetBytes(character);

    internal static byte[] Invoke(char character, Func<char, byte[]> call) => call(character);
}
