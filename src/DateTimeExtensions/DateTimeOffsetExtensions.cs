namespace DateTimeExtensions {
    using System;

    /// <summary>
    /// Extension methods for date/time methods.
    /// </summary>
    internal static class DateTimeOffsetExtensions {
        #region Methods

        /// <summary>
        /// Indicates whether the date/time lies within the magnitude of the specified span of
        /// <see cref="System.DateTime.MinValue"/>.
        /// </summary>
        /// <param name="dateTime">
        /// The <see cref="System.DateTime"/> to check.
        /// </param>
        /// <param name="offset">
        /// The <see cref="System.TimeSpan"/> to check against.
        /// </param>
        /// <returns>
        /// <see langword="true"/>, if the date/time lies within the span; -or-<br/>
        /// <see langword="false"/>, otherwise.
        /// </returns>
        public static bool IsWithinMinRange(this DateTime dateTime, TimeSpan offset) {
            // Only the magnitude of the offset matters, so a negative span is compared by its
            // absolute value.
            TimeSpan c = offset > TimeSpan.Zero ? offset : offset.Negate();
            // The result is true when fewer than |offset| ticks separate the date from
            // DateTime.MinValue. In that case, subtracting the offset would go below the
            // representable range.
            return dateTime - DateTime.MinValue <= c;
        }

        /// <summary>
        /// Indicates whether the date/time lies within the specified span of
        /// <see cref="System.DateTime.MaxValue"/>.
        /// </summary>
        /// <param name="dateTime">
        /// The <see cref="System.DateTime"/> to check.
        /// </param>
        /// <param name="offset">
        /// The <see cref="System.TimeSpan"/> to check against.
        /// </param>
        /// <returns>
        /// <see langword="true"/>, if the date/time lies within the span; -or-<br/>
        /// <see langword="false"/>, otherwise.
        /// </returns>
        public static bool IsWithinMaxRange(this DateTime dateTime, TimeSpan offset) {
            // The result is true when the date is no more than the offset away from
            // DateTime.MaxValue. In that case, adding the offset would reach or pass the
            // representable range.
            return DateTime.MaxValue - dateTime <= offset;
        }

        /// <summary>
        /// Returns the date and time resulting from adding the specified time zone offset to this
        /// instance.
        /// </summary>
        /// <param name="dateTime">
        /// The <see cref="System.DateTime"/> to which to add the specified time zone offset.
        /// </param>
        /// <param name="hours">
        /// The time zone offset, in hours.
        /// </param>
        /// <param name="minutes">
        /// The time zone offset, in minutes.
        /// </param>
        /// <returns>
        /// The result of adding the specified time zone offset to this instance.
        /// </returns>
        public static DateTimeOffset WithOffset(this DateTime dateTime, int hours, int minutes) {
            int d = Math.Abs(hours);
            int e = Math.Abs(minutes);

            // DateTimeOffset accepts offsets of at most 14 hours either way. A larger offset is
            // folded into the time itself, and the result carries a zero offset.
            if (d > 14 || (d == 14 && e > 0)) {
                // For example, a date of 10:00 with an offset of +15:00 becomes 19:00 on the
                // previous day with offset zero.
                return new DateTimeOffset(dateTime.AddHours(-hours).AddMinutes(-minutes), TimeSpan.Zero);
            }

            // Within range, the date keeps its wall-clock time and carries the offset. For
            // example, 10:00 with +05:30 stays 10:00+05:30.
            return new DateTimeOffset(dateTime, TimeSpan.FromHours(hours) + TimeSpan.FromMinutes(minutes));
        }

        #endregion
    }
}
