namespace DateTextParsing {
    /// <summary>
    /// Scans a string.
    /// </summary>
    internal class TextScanner {
        #region Fields

        /// <summary>
        /// The string being scanned.
        /// </summary>
        private readonly string text;

        /// <summary>
        /// The index of the next character to scan.
        /// </summary>
        private int position;

        #endregion

        #region Init

        /// <summary>
        /// Initializes a new instance of the <see cref="DateTextParsing.TextScanner"/> class.
        /// </summary>
        /// <param name="text">
        /// The string to scan.
        /// </param>
        public TextScanner(string text) {
            // The position starts at the first character. Each successful read advances it, and it
            // is never moved backwards.
            this.text = text;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Scans for the next character.
        /// </summary>
        /// <param name="value">
        /// The next character scanned; or <see langword="default"/> if the end was reached.
        /// </param>
        /// <returns>
        /// <see langword="true"/>, if the character was read; -or-<br/>
        /// <see langword="false"/>, if the end was reached.
        /// </returns>
        public bool TryReadChar(out char value) {
            // At the end of the text, the position is left unchanged, so repeated calls keep
            // returning false.
            if (this.position < this.text.Length) {
                value = this.text[this.position++];
                return true;
            }

            value = default;
            return false;
        }

        /// <summary>
        /// Scans for the specified number of digits.
        /// </summary>
        /// <param name="count">
        /// The number of digits to scan.
        /// </param>
        /// <param name="value">
        /// The value scanned; or zero if the end was reached.
        /// </param>
        /// <returns>
        /// <see langword="true"/>, if the specified number of digits was read; -or-<br/>
        /// <see langword="false"/>, if the end was reached or a non-digit was found.
        /// </returns>
        public bool TryReadDigits(int count, out int value) {
            value = 0;

            // The length is checked before any character is read, so a short tail is rejected
            // without consuming anything.
            if (this.position + count > this.text.Length) {
                return false;
            }

            while (count-- > 0) {
                // The position advances past each character as it is examined. A non-digit is
                // therefore consumed even though the read fails.
                char c = this.text[this.position++];

                if (c < '0' || c > '9') {
                    return false;
                }

                // Digits are combined in base 10, most significant first. For example, "2020"
                // gives 2020. The largest count the parser uses is 4, so the value cannot
                // overflow.
                value *= 10;
                value += c - '0';
            }

            return true;
        }

        #endregion
    }
}
