/*
 * Holds one summary entry: an id and caption fixed at construction, plus a state value and passed,
 * warned and failed counts that callers read and overwrite freely.
 */
using System.Reflection;

namespace WELRENIX
{
    [Obfuscation(Exclude = true, Feature = "rename")]
    internal class SummaryRecord
    {
        private int _recordState;
        private readonly string _id;
        private readonly string _caption;
        private int _passedCount;
        private int _warnedCount;
        private int _failedCount;

        internal SummaryRecord(string id, string caption)
        {
            // Every new record starts with state 10, set through the property; the counts start at
            // zero.
            RecordState = 10;
            _id = id;
            _caption = caption;
        }

        internal string Id => _id;

        public int RecordState
        {
            get => _recordState;
            set => _recordState = value;
        }

        public string Caption => _caption;

        /// <summary>
        /// The counts have no range checks, so any int value is stored as given.
        /// </summary>
        public int PassedCount
        {
            get => _passedCount;
            set => _passedCount = value;
        }

        public int WarnedCount
        {
            get => _warnedCount;
            set => _warnedCount = value;
        }

        public int FailedCount
        {
            get => _failedCount;
            set => _failedCount = value;
        }
    }
}
