/*
 * Holds five shared, static read-only arrays of unsigned 32-bit values that callers index
 * directly.
 */
namespace Tables
{
    internal static class CrcTables
    {
        public static readonly uint[] TableOne;
        public static readonly uint[] TableTwo;
        public static readonly uint[] TableThree;
        public static readonly uint[] TableFour;
        public static readonly uint[] TableFive;
    }
}
