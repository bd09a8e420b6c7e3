/*
 * Parses a date string into a DateTimeOffset. The accepted forms are a year, year-month or
 * year-month-day, then an optional 'T' time with hours and minutes, optional seconds and
 * fractional seconds, and a 'Z' or signed hh:mm offset. A TextScanner walks the text left to
 * right, one component at a time. If the text ends right after a component, the result fills the
 * missing parts with month and day 1, time 0 and a zero offset. Any malformed, out-of-range or
 * trailing character throws InvalidDateException carrying the input.
 */
using System;
using DateTextParsing;
using DateTimeExtensions;
using InvalidDateErrors;

namespace DateParsing
{
    internal static class DateTimeOffsetParser
    {
        public static DateTimeOffset Parse(string dateString)
        {
            TextScanner scanner = new TextScanner(dateString);
            int year, month, day, hours, minutes, seconds;
            // The year must be exactly four digits and at least 1, so "0000" is rejected.
            if (!scanner.TryReadDigits(4, out year) || year <= 0)
                throw new InvalidDateException(dateString); //===( Fail )===>
            char ch;
            if (!scanner.TryReadChar(out ch))
                return new DateTimeOffset(year,  1, 1,  0, 0, 0,  TimeSpan.Zero); //===( Success )===>

            if (ch != '-' || !scanner.TryReadDigits(2, out month) || month < 1 || month > 12)
                throw new InvalidDateException(dateString); //===( Fail )===>
            if (!scanner.TryReadChar(out ch))
                return new DateTimeOffset(year, month,  1, 0, 0, 0,  TimeSpan.Zero); //===( Success )===>

            // The day is checked against the real month length, so "2023-02-29" fails while
            // "2024-02-29" passes.
            if (ch != '-' || !scanner.TryReadDigits(2, out day) || day < 1 || day > DateTime.DaysInMonth(year,  month))
                throw new InvalidDateException(dateString); //===( Fail )===>
            if (!scanner.TryReadChar(out ch))
                return new DateTimeOffset(year, month, day, 0, 0, 0,  TimeSpan.Zero); //===( Success )===>

            // A time needs both hours and minutes joined by ':', so "T10" alone throws.
            if (ch != 'T' ||  !scanner.TryReadDigits(2, out hours) || hours < 0 ||  hours > 23 || !scanner.TryReadChar(out ch) || ch !=  ':' || !scanner.TryReadDigits(2, out minutes) || minutes < 0 || minutes > 59)
                throw new InvalidDateException(dateString); //===( Fail )===>
            if (!scanner.TryReadChar(out ch))
                return new DateTimeOffset(year,  month, day, hours, minutes, 0,  TimeSpan.Zero); //===( Success )===>

            // Seconds and fraction default to zero so that a 'Z' or offset straight after the
            // minutes reaches the same construction below.
            seconds = 0;
            int fraction = 0;
            if (ch ==  ':')
            {
                if (!scanner.TryReadDigits(2, out  seconds) || seconds < 0 || seconds > 59)
                    throw new  InvalidDateException(dateString); //===( Fail )===>
                if (!scanner.TryReadChar(out ch))
                    return new DateTimeOffset(year, month, day, hours, minutes, seconds,  TimeSpan.Zero); //===( Success )===>
                if (ch == '.')
                {
                    char digit;
                    if (!scanner.TryReadChar(out  digit) || digit < '0' || digit > '9')
                        throw new InvalidDateException(dateString); //===( Fail )===>
                    // The fraction is accumulated as milliseconds, with the first digit weighted
                    // 100, then 10, then 1: ".5" gives 500 and ".123" gives 123. From the fourth
                    // digit on the weight is 0, so further digits are read but add nothing.
                    int weight=100;
                    fraction += weight * (digit - '0');
                    weight /= 10;
                    //read remaining fractional digits
                    while(true)
                    {
                        if (!scanner.TryReadChar(out digit))
                            return new DateTimeOffset(year, month, day, hours, minutes, seconds, fraction, TimeSpan.Zero); //===( Success )===>
                        if (digit < '0' || digit > '9')
                        {
                            // The first non-digit after the fraction is handed on as the zone
                            // designator.
                            ch = digit;
                            break;
                        }
                        fraction += weight * (digit - '0');
                        weight /= 10;
                    }
                }
            }

            if (ch == 'Z')
            {
                // 'Z' must be the final character.
                if (scanner.TryReadChar(out _))
                    throw new InvalidDateException(dateString); //===( Fail )===>
                return new DateTimeOffset(year, month, day, hours, minutes, seconds, fraction, TimeSpan.Zero); //===( Success )===>
            }


            int direction;
            switch (ch)
            {
            case '+':
                direction = 1;
                break;
            case '-':
                direction = -1;
                break;
            default:
                throw new InvalidDateException(dateString); //===( Fail )===>
            }

            int adjustHours;
            int adjustMinutes;
            // The offset must be exactly two-digit hours (0 to 23), ':', and two-digit minutes (0
            // to 59), with nothing after it.
            if (!scanner.TryReadDigits(2, out adjustHours) || adjustHours < 0 || adjustHours > 23 ||
              !scanner.TryReadChar(out ch) || ch != ':' || !scanner.TryReadDigits(2, out adjustMinutes) || adjustMinutes < 0 || adjustMinutes > 59 ||
              scanner.TryReadChar(out _))
                throw new InvalidDateException(dateString); //===( Fail )===>

            DateTime dt = new DateTime(year, month, day, hours, minutes, seconds, fraction);
            // Both parts take the sign, so "-05:30" gives minus 5 hours 30 minutes, not minus
            // 4:30.
            TimeSpan adjust = new TimeSpan((adjustHours * direction) * TimeSpan.TicksPerHour + (adjustMinutes * direction) * TimeSpan.TicksPerMinute);
            // Negative offsets are tested with IsWithinMinRange and positive ones with
            // IsWithinMaxRange, and a true result throws; "+00:00" takes the positive test and
            // "-00:00" the negative one.
            if ((direction < 0 && DateTimeOffsetExtensions.IsWithinMinRange(dt, adjust)) ||
                (direction > 0 && DateTimeOffsetExtensions.IsWithinMaxRange(dt, adjust)))
            {
                throw new InvalidDateException(dateString); //===( Fail )===>
            }
            // WithOffset receives the signed hour and minute parts separately rather than the
            // TimeSpan built above.
            return DateTimeOffsetExtensions.WithOffset(dt, adjustHours  * direction, adjustMinutes * direction);
        }
    }
}
