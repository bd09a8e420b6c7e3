/*
 * Converts a "D:" date string into a DateTimeOffset by walking a TextScanner through a four-digit
 * year, then optional two-digit month, day, hour, minute and second fields, then an optional zone.
 * Each optional field goes through ReadComponent, and the first absent field ends the parse early,
 * with later fields at their lowest values and a zero offset. Range checks follow each field. The
 * result is built by the WithOffset extension, which folds offsets beyond 14 hours into UTC.
 */
namespace Iso8601 {
    using System;

    using DateTimeExtensions;
    using DateTextParsing;

    /// <summary>
    /// Parses "D:" date strings, such as "D:20200101120000+01'00'".
    /// </summary>
    internal static partial class Iso8601Parser {
        #region Methods

        /// <summary>
        /// Parses a string into a <see cref="System.DateTimeOffset"/> value.
        /// </summary>
        /// <param name="text">
        /// The input string.
        /// </param>
        /// <returns>
        /// A <see cref="System.DateTimeOffset"/> value representing the specified input
        /// string.
        /// </returns>
        /// <exception cref="DateFormatErrors.DateFormatException"></exception>
        /// <exception cref="InvalidDateErrors.InvalidDateException"></exception>
        public static DateTimeOffset Parse(string text) {
            TextScanner scanner = new TextScanner(text);

            // The prefix must be exactly "D:" followed by four digits, and a year of 0000 is
            // rejected because DateTime has no year zero.
            if (!scanner.TryReadChar(out char prefix) || prefix != 'D' || !scanner.TryReadChar(out char colon) || colon != ':'
                || !scanner.TryReadDigits(4, out int year) || year <= 0)
            {
                throw new DateFormatErrors.DateFormatException(text);
            }

            // A field is either absent, which returns early, or exactly two digits. A lone
            // trailing digit counts as Invalid, so "D:20201" throws rather than reading month 1.
            switch (Iso8601Parser.ReadComponent(scanner, out int month)) {
                case ComponentResult.None:      return new DateTimeOffset(year, 1, 1, 0, 0, 0, TimeSpan.Zero);
                case ComponentResult.Invalid:   throw new DateFormatErrors.DateFormatException(text);
                case ComponentResult.Valid:     if (month < 1 || month > 12) { throw new DateFormatErrors.DateFormatException(text); } break;
            }

            switch (Iso8601Parser.ReadComponent(scanner, out int day)) {
                case ComponentResult.None:      return new DateTimeOffset(year, month, 1, 0, 0, 0, TimeSpan.Zero);
                case ComponentResult.Invalid:   throw new DateFormatErrors.DateFormatException(text);
                // The day limit depends on the month and on leap years, so "D:20230229" throws
                // while "D:20240229" parses.
                case ComponentResult.Valid:     if (day < 1 || day > DateTime.DaysInMonth(year, month)) { throw new DateFormatErrors.DateFormatException(text); } break;
            }

            switch (Iso8601Parser.ReadComponent(scanner, out int hour)) {
                case ComponentResult.None:      return new DateTimeOffset(year, month, day, 0, 0, 0, TimeSpan.Zero);
                case ComponentResult.Invalid:   throw new DateFormatErrors.DateFormatException(text);
                case ComponentResult.Valid:     if (hour < 0 || hour > 23) { throw new DateFormatErrors.DateFormatException(text); } break;
            }

            switch (Iso8601Parser.ReadComponent(scanner, out int minute)) {
                case ComponentResult.None:      return new DateTimeOffset(year, month, day, hour, 0, 0, TimeSpan.Zero);
                case ComponentResult.Invalid:   throw new DateFormatErrors.DateFormatException(text);
                case ComponentResult.Valid:     if (minute < 0 || minute > 59) { throw new DateFormatErrors.DateFormatException(text); } break;
            }

            switch (Iso8601Parser.ReadComponent(scanner, out int second)) {
                case ComponentResult.None:      return new DateTimeOffset(year, month, day, hour, minute, 0, TimeSpan.Zero);
                case ComponentResult.Invalid:   throw new DateFormatErrors.DateFormatException(text);
                case ComponentResult.Valid:     if (second < 0 || second > 59) { throw new DateFormatErrors.DateFormatException(text); } break;
            }

            // A zone marker is accepted only here, after the seconds. In any earlier position
            // ReadComponent sees a non-digit and the parse throws.
            if (!scanner.TryReadChar(out char zone)) {
                return new DateTimeOffset(year, month, day, hour, minute, second, TimeSpan.Zero);
            }

            int sign;

            // 'Z' sets sign to zero, so the later checks demand zero hours and minutes, and
            // multiplying by the sign keeps the offset at zero.
            switch (zone) {
                case '+':   sign = +1; break;
                case '-':   sign = -1; break;
                case 'Z':   sign = 0; break;

                default:    throw new DateFormatErrors.DateFormatException(text);
            }

            DateTime local = new DateTime(year, month, day, hour, minute, second);

            switch (Iso8601Parser.ReadComponent(scanner, out int offsetHours)) {
                case ComponentResult.None:      return new DateTimeOffset(local, TimeSpan.Zero);
                case ComponentResult.Invalid:   throw new DateFormatErrors.DateFormatException(text);
                // Z allows only "00", while '+' and '-' allow 00 through 23. WithOffset later
                // folds hours above 14 into UTC.
                case ComponentResult.Valid:     if (!((sign == 0 && offsetHours == 0) || (sign != 0 && offsetHours >= 0 && offsetHours <= 23))) { throw new DateFormatErrors.DateFormatException(text); } break;
            }

            TimeSpan hours = TimeSpan.FromHours(offsetHours * sign);

            // A negative offset throws when the local time lies within the offset's span of
            // MinValue, and a positive one when it lies within that span of MaxValue. For example,
            // "D:00010101000000-05" throws because zero time separates the local value from
            // MinValue, which is less than five hours.
            if ((sign < 0 && local.IsWithinMinRange(hours)) || (sign > 0 && local.IsWithinMaxRange(hours))) {
                throw new InvalidDateErrors.InvalidDateException(text);
            }

            // With nothing after the hours, the offset has whole hours only, so "+01" gives
            // +01:00.
            if (!scanner.TryReadChar(out char next)) {
                return local.WithOffset(offsetHours * sign, 0);
            }

            if (next != '\'') {
                throw new DateFormatErrors.DateFormatException(text);
            }

            // A lone apostrophe after the hours, as in "+01'", also ends the parse with whole
            // hours.
            switch (Iso8601Parser.ReadComponent(scanner, out int offsetMinutes)) {
                case ComponentResult.None:      return local.WithOffset(offsetHours * sign, 0);
                case ComponentResult.Invalid:   throw new DateFormatErrors.DateFormatException(text);
                // Minutes follow the same sign rule as hours: zero for Z, and 00 through 59
                // otherwise.
                case ComponentResult.Valid:     if (!((sign == 0 && offsetMinutes == 0) || (sign != 0 && offsetMinutes >= 0 && offsetMinutes <= 59))) { throw new DateFormatErrors.DateFormatException(text); } break;
            }

            // The minutes take the zone's sign, so "-05'30'" gives -05:00 plus -00:30, an offset
            // of -05:30.
            TimeSpan minutes = TimeSpan.FromMinutes(offsetMinutes * sign);

            // The combined span is checked again, so a value that passed the hour check can still
            // fail once its minutes are added.
            if ((sign < 0 && local.IsWithinMinRange(hours + minutes)) || (sign > 0 && local.IsWithinMaxRange(hours + minutes))) {
                throw new InvalidDateErrors.InvalidDateException(text);
            }

            // After the minutes, only the end of the text, or one closing apostrophe followed by
            // the end, is accepted. Any other trailing character reaches the throw below.
            if (!scanner.TryReadChar(out next) || next == '\'' && !scanner.TryReadChar(out _)) {
                return local.WithOffset(offsetHours * sign, offsetMinutes * sign);
            }

            throw new DateFormatErrors.DateFormatException(text);
        }

        /// <summary>
        /// Parses an optional two-digit <see cref="System.DateTime"/> component.
        /// </summary>
        /// <param name="scanner">
        /// The <see cref="DateTextParsing.TextScanner"/> to use when scanning the string.
        /// </param>
        /// <param name="value">
        /// The parsed <see cref="System.DateTime"/> component.
        /// </param>
        /// <returns>
        /// <see cref="ComponentResult.Valid"/>, if the value was successfully parsed; -or-<br/>
        /// <see cref="ComponentResult.Invalid"/>, if the value is not made of two digits; -or-<br/>
        /// <see cref="ComponentResult.None"/>, if the value does not exist.
        /// </returns>
        private static ComponentResult ReadComponent(TextScanner scanner, out int value) {
            value = 0;

            // Running out of text before a field gives None, which Parse treats as the field being
            // omitted.
            if (!scanner.TryReadChar(out char c)) {
                return ComponentResult.None;
            }

            if (c < '0' || c > '9' || !scanner.TryReadDigits(1, out int d)) {
                return ComponentResult.Invalid;
            }

            // For example, "07" gives 0 * 10 + 7 = 7.
            value = (c - '0') * 10 + d;
            return ComponentResult.Valid;
        }

        #endregion
    }
}
