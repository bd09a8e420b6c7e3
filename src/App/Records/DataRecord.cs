/*
 * Bundles two strings and an integer into a mutable struct, so assignment copies all three fields
 * together.
 */
namespace App.Records
{
    internal struct DataRecord
    {
        public string FirstValue;
        public string SecondValue;
        public int Number;

        public DataRecord(string firstValue, string secondValue, int number)
        {
            FirstValue = firstValue;
            SecondValue = secondValue;
            Number = number;
        }
    }
}
