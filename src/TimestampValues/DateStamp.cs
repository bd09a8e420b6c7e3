/*
 * Keeps a timestamp as ASCII text in a Reference's stream and reads it back through the evaluator
 * and Iso8601Parser. One DateStamp is cached in each Reference's tag. FromDateTimeOffset creates
 * an empty Reference, attaches a stamp to it and writes the date.
 */
using System;
using System.Globalization;
using System.Text;
using Iso8601;
using ResourceKeys;
using Evaluator = Evaluation.Evaluator;
using Reference = ReferenceModels.Reference;

namespace TimestampValues
{
	internal class DateStamp : Evaluator
	{
		public static DateStamp GetOrCreate(Reference a)
		{
			if (a.GetTag() == null)
			{
				a.SetTag(new DateStamp(a));
			}
			return (DateStamp)a.GetTag();
		}

		public static DateStamp FromDateTimeOffset(DateTimeOffset date)
		{
			DateStamp stamp = GetOrCreate(Reference.Create(Array.Empty<byte>()));
			stamp.WriteTimestamp(date);
			return stamp;
		}

		private DateStamp(Reference a) : base(a)
		{
		}

		public Reference Source()
		{
			return this.Target;
		}

		public DateTimeOffset Timestamp()
		{
			string text = Evaluator.Resolve(this.Target).AsString();
			return Iso8601Parser.Parse(text);
		}

		/// <summary>
		/// Joins a looked-up prefix, the year padded to four characters, and the month, day, hour,
		/// minute and second each padded to two, then appends a zone part.
		/// </summary>
		public void WriteTimestamp(DateTimeOffset date)
		{
			string[] parts = new string[7];
			parts[0] = StringLookup.GetMessage(-107796436 ^ -107745456);
			parts[1] = Pad(date.Year.ToString(CultureInfo.InvariantCulture), 4);
			parts[2] = Pad(date.Month.ToString(CultureInfo.InvariantCulture), 2);
			parts[3] = Pad(date.Day.ToString(CultureInfo.InvariantCulture), 2);
			parts[4] = Pad(date.Hour.ToString(CultureInfo.InvariantCulture), 2);
			parts[5] = Pad(date.Minute.ToString(CultureInfo.InvariantCulture), 2);
			parts[6] = Pad(date.Second.ToString(CultureInfo.InvariantCulture), 2);
			string text = string.Concat(parts);
			// A zero offset gets a single looked-up marker. Any other offset gets a sign marker
			// chosen by its direction, followed by hours and minutes.
			if (date.Offset == TimeSpan.Zero)
			{
				text += StringLookup.GetMessage(unchecked(978487190 + 543240757) ^ 1521712719);
			}
			else
			{
				if (date.Offset > TimeSpan.Zero)
				{
					text += StringLookup.GetMessage(-895765981 ^ -895799699);
				}
				else
				{
					text += StringLookup.GetMessage(-834504734 ^ -834478620);
				}
				// For a negative offset, Hours and Minutes are both negative, so each is made
				// positive: an offset of minus 5:30 writes 5 and 30 after the sign marker, each
				// padded to two characters.
				int hours = Math.Abs(date.Offset.Hours);
				text += Pad(hours.ToString(CultureInfo.InvariantCulture), 2);
				text += StringLookup.GetMessage(189981970 << 2 ^ 759905668);
				int minutes = Math.Abs(date.Offset.Minutes);
				text += Pad(minutes.ToString(CultureInfo.InvariantCulture), 2);
				text += StringLookup.GetMessage(1299142349 ^ 1299185409);
			}
			this.Target.GetStream().SetData(Encoding.ASCII.GetBytes(text));
		}

		/// <summary>
		/// Prepends the looked-up filler until the string reaches minSize. Longer values are left
		/// as they are, so a year of 12345 keeps all five characters.
		/// </summary>
		private static string Pad(string value, int minSize)
		{
			string result = value;
			while (result.Length < minSize)
			{
				result = StringLookup.GetMessage(-1834216411 >> 4 ^ -114669360) + result;
			}
			return result;
		}
	}
}
