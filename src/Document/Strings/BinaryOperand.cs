/*
 * Holds a byte array as a literal string and writes it in parenthesized form, escaping bytes that
 * would end the literal early or break a line. The ASCII helpers convert Data to and from text.
 */
using ObjectVisitors;
using PdfStrings;
using ObjectTypes;
using System.Diagnostics;
using ContentWriting;
using System.Text;
using System;

namespace Document.Strings
{
	[DebuggerDisplay("({ASCIIString})")]
	internal class BinaryOperand : PdfNameObject
	{
		public BinaryOperand(byte[] data)
		{
			Data = data;
		}

		public override bool IsLiteral()
		{
			return true;
		}

		public override bool IsSimpleValue()
		{
			return true;
		}

		public override bool IsTextual()
		{
			return true;
		}

		protected internal override void MarkDirty()
		{
			SetModified(direct: true);
		}

		public override PdfObject Clone()
		{
			// Copies the byte array so the clone's Data can change without touching this object's
			// bytes.
			return new BinaryOperand((byte[])Data.Clone());
		}

		public override PdfObject Duplicate()
		{
			return new BinaryOperand((byte[])Data.Clone());
		}

		public override void Write(IContentWriter writer)
		{
			// Bytes 40 and 41 are the ASCII parentheses that delimit the literal, and 92 is the
			// backslash used for escapes.
			writer.WriteByte(40);
			byte[] data = Data;
			foreach (byte b in data)
			{
				switch (b)
				{
				case 40:
					writer.WriteByte(92);
					writer.WriteByte(40);
					break;
				case 41:
					writer.WriteByte(92);
					writer.WriteByte(41);
					break;
				case 92:
					writer.WriteByte(92);
					writer.WriteByte(92);
					break;
				// Line feed (10) and carriage return (13) are written as the two-character escapes
				// \n and \r.
				case 10:
					writer.WriteByte(92);
					writer.WriteByte(110);
					break;
				case 13:
					writer.WriteByte(92);
					writer.WriteByte(114);
					break;
				default:
					writer.WriteByte(b);
					break;
				}
			}
			writer.WriteByte(41);
		}

		public string GetAsciiString()
		{
			return Encoding.ASCII.GetString(Data);
		}

		public void SetAsciiString(string value)
		{
			Data = Encoding.ASCII.GetBytes(value);
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.Visit(this);
		}
	}
}
