/*
 * Tests a character code against a lower and upper bound of equal byte length, both fixed at
 * construction. The constructor wraps the two byte arrays as character codes and caches their
 * numeric values. IsWithinBounds compares a code's bytes one position at a time against the bound
 * bytes. IsCrcInRange reads a slice of a buffer as one number and compares it with the cached
 * values, so the two checks can give different answers.
 */
namespace Validation
{
    /// <summary>
    /// Checks whether a character code lies between two bounds of the same byte length, either byte
    /// by byte or as one number.
    /// </summary>
    internal sealed class RangeValidator
    {
        private Text.CharacterCode lowerBound;
        private Text.CharacterCode upperBound;
        private readonly uint lowerValue;
        private readonly uint upperValue;

        public RangeValidator(byte[] lower, byte[] upper)
        {
            // The lengths must match because IsWithinBounds reads the upper bound at every
            // position of the lower bound.
            if (lower.Length != upper.Length)
            {
                throw new System.Exception(ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107388340));
            }
            LowerBound = new Text.CharacterCode(lower);
            UpperBound = new Text.CharacterCode(upper);
            lowerValue = LowerBound.Decimal;
            upperValue = UpperBound.Decimal;
        }

        public int ExpectedLength
        {
            get
            {
                return LowerBound.Length;
            }
        }

        public Text.CharacterCode LowerBound
        {
            get
            {
                return lowerBound;
            }
            private set
            {
                lowerBound = value;
            }
        }

        public Text.CharacterCode UpperBound
        {
            get
            {
                return upperBound;
            }
            private set
            {
                upperBound = value;
            }
        }

        public bool IsWithinBounds(Text.CharacterCode code)
        {
            if (code.Length != ExpectedLength)
            {
                return false;
            }

            // Each byte must lie within its own bounds, so with lower {0x10,0x20} and upper
            // {0x20,0x30}, the code {0x15,0x40} fails even though 0x1540 lies between 0x1020 and
            // 0x2030.
            for (int index = 0; index < code.GetBytes().Length; index++)
            {
                if (code.GetBytes()[index] >= LowerBound.GetBytes()[index])
                {
                    if (code.GetBytes()[index] <= UpperBound.GetBytes()[index])
                    {
                        continue;
                    }
                }
                return false;
            }
            return true;
        }

        public bool IsCrcInRange(byte[] data, int offset, int count)
        {
            // A wrong count, or a slice that runs past the end of data, yields false instead of an
            // exception.
            if (count != ExpectedLength || offset + count > data.Length)
            {
                return false;
            }

            // The bytes are read most significant first, as the bounds are, so bytes {0x01,0x02}
            // give 0x0102 before the comparison.
            uint value = new Text.CharacterCode(data, offset, count).Decimal;
            // Both bounds are inclusive.
            return value >= lowerValue && !(value > upperValue);
        }
    }
}
