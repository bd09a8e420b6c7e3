/*
 * Parses a CMap from a stream into a CharacterMap. ParseStream pulls one operation at a time from
 * ReadOperation, which gathers operand objects until a keyword token names the operator. It then
 * looks that name up in the static Handlers table and calls the matching handler, skipping
 * operators that have none. All handlers share one ParseFlags value passed by reference:
 * HandleBeginCMap requires BeforeCMap and adds InCMap, HandleEndCMap clears InCMap, and the others
 * require InCMap. Each handler checks operand counts and types with the Check helpers before it
 * writes code-space ranges, CID ranges, Unicode mappings, a name or a writing mode into the map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ResourceKeys;

namespace CMapParsing
{
	internal partial class CMapReader
	{
		/// <summary>
		/// Fills the operator table once, before the type is first used. Each key is an operator
		/// name fetched from StringLookup, and Dictionary.Add throws on a repeated key, so every
		/// name must be distinct.
		/// </summary>
		static CMapReader()
		{
			CMapReader.Handlers = new Dictionary<string, CMapReader.OperatorHandler>();
			CMapReader.Handlers.Add(StringLookup.GetMessage(-1025251250 ^ -1025340324), new CMapReader.OperatorHandler(CMapReader.HandleBeginCMap));
			CMapReader.Handlers.Add(StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950676535), new CMapReader.OperatorHandler(CMapReader.HandleEndCMap));
			CMapReader.Handlers.Add(StringLookup.GetMessage(-371769262 ^ -371841944), new CMapReader.OperatorHandler(CMapReader.HandleDefinition));
			CMapReader.Handlers.Add(StringLookup.GetMessage(-342315291 ^ -342242655), new CMapReader.OperatorHandler(CMapReader.HandleCodeSpaceRange));
			CMapReader.Handlers.Add(StringLookup.GetMessage(589174110 ^ 589263156), new CMapReader.OperatorHandler(CMapReader.HandleCidChar));
			CMapReader.Handlers.Add(StringLookup.GetMessage(unchecked(-(-871608256)) ^ 871549762), new CMapReader.OperatorHandler(CMapReader.HandleCidRange));
			CMapReader.Handlers.Add(StringLookup.GetMessage(-107796436 ^ -107852624), new CMapReader.OperatorHandler(CMapReader.HandleBfChar));
			CMapReader.Handlers.Add(StringLookup.GetMessage(2035183658 ^ 2035225752), new CMapReader.OperatorHandler(CMapReader.HandleBfRange));
		}

		/// <summary>
		/// Reads the operands as triples of low code, high code and destination, so 6 operands give
		/// two ranges and 7 throw. The destination is either one string, passed as a single byte
		/// array, or an array whose items must all be strings, passed as one byte array per item.
		/// </summary>
		private static void HandleBfRange(ContentOperations.ContentOperation a, ref CMapReader.ParseFlags b, CharacterMapping.CharacterMap c)
		{
			CMapReader.CheckState(a, b, CMapReader.ParseFlags.InCMap);
			int num = a.GetOperands().Count % 3;
			if (num != 0)
			{
				throw new Exception(StringLookup.GetMessage(1208552008 >> 6 ^ 18956515));
			}
			num = a.GetOperands().Count / 3;
			for (int i = 0; i < num; i++)
			{
				CMapReader.CheckOperandType(a, i * 3, typeof(PdfStrings.PdfNameObject));
				CMapReader.CheckOperandType(a, i * 3 + 1, typeof(PdfStrings.PdfNameObject));
				byte[] bytes = a.GetOperands()[i * 3].AsString().GetBytes();
				byte[] bytes2 = a.GetOperands()[i * 3 + 1].AsString().GetBytes();
				if (a.GetOperands()[i * 3 + 2].IsArray())
				{
					// Collects each item's bytes in order. A non-string item throws before this
					// triple is added, but triples from earlier passes of the loop are already in
					// the map.
					ArrayTypes.WidthArray array = a.GetOperands()[i * 3 + 2].AsArray();
					byte[][] additionalData = new byte[array.Count][];
					for (int j = 0; j < array.Count; j++)
					{
						ObjectTypes.PdfObject item = array.GetItem(j);
						if (!item.IsString())
						{
							throw new Exception(StringLookup.GetMessage(-1834216411 >> 4 ^ -114580478));
						}
						additionalData[j] = item.AsString().GetBytes();
					}
					c.AddUnicodeMapping(bytes, bytes2, additionalData);
				}
				else
				{
					CMapReader.CheckOperandType(a, i * 3 + 2, typeof(PdfStrings.PdfNameObject));
					byte[] bytes3 = a.GetOperands()[i * 3 + 2].AsString().GetBytes();
					c.AddUnicodeMapping(bytes, bytes2, bytes3);
				}
			}
		}

		/// <summary>
		/// Reads the operands as pairs of source code and destination bytes. Each pair is added as
		/// a one-code range by passing the source as both the low and the high end.
		/// </summary>
		private static void HandleBfChar(ContentOperations.ContentOperation a, ref CMapReader.ParseFlags b, CharacterMapping.CharacterMap c)
		{
			CMapReader.CheckState(a, b, CMapReader.ParseFlags.InCMap);
			int num = a.GetOperands().Count % 2;
			if (num != 0)
			{
				throw new Exception(StringLookup.GetMessage(unchecked(-(-871608256)) ^ 871549544));
			}
			num = a.GetOperands().Count / 2;
			for (int i = 0; i < num; i++)
			{
				CMapReader.CheckOperandType(a, i * 2, typeof(PdfStrings.PdfNameObject));
				CMapReader.CheckOperandType(a, i * 2 + 1, typeof(PdfStrings.PdfNameObject));
				byte[] bytes = a.GetOperands()[i * 2].AsString().GetBytes();
				byte[] bytes2 = a.GetOperands()[i * 2 + 1].AsString().GetBytes();
				c.AddUnicodeMapping(bytes, bytes, bytes2);
			}
		}

		/// <summary>
		/// Reads the operands as pairs of low and high code bytes and adds each pair as a
		/// code-space range. An odd count throws before any range is added, and zero operands add
		/// nothing.
		/// </summary>
		private static void HandleCodeSpaceRange(ContentOperations.ContentOperation a, ref CMapReader.ParseFlags b, CharacterMapping.CharacterMap c)
		{
			CMapReader.CheckState(a, b, CMapReader.ParseFlags.InCMap);
			int num = a.GetOperands().Count % 2;
			if (num != 0)
			{
				throw new Exception(StringLookup.GetMessage(unchecked(-(1376176299)) ^ -1376234847));
			}
			num = a.GetOperands().Count / 2;
			for (int i = 0; i < num; i++)
			{
				CMapReader.CheckOperandType(a, i * 2, typeof(PdfStrings.PdfNameObject));
				CMapReader.CheckOperandType(a, i * 2 + 1, typeof(PdfStrings.PdfNameObject));
				byte[] bytes = a.GetOperands()[i * 2].AsString().GetBytes();
				byte[] bytes2 = a.GetOperands()[i * 2 + 1].AsString().GetBytes();
				c.AddCodeSpaceRange(bytes, bytes2);
			}
		}

		/// <summary>
		/// Reads triples of low code, high code and starting CID, and the third operand of each
		/// triple must be a CharacterCodeValue.
		/// </summary>
		private static void HandleCidRange(ContentOperations.ContentOperation a, ref CMapReader.ParseFlags b, CharacterMapping.CharacterMap c)
		{
			CMapReader.CheckState(a, b, CMapReader.ParseFlags.InCMap);
			int num = a.GetOperands().Count % 3;
			if (num != 0)
			{
				throw new Exception(StringLookup.GetMessage(unchecked(-(-952583019)) ^ 952509737));
			}
			num = a.GetOperands().Count / 3;
			for (int i = 0; i < num; i++)
			{
				CMapReader.CheckOperandType(a, i * 3, typeof(PdfStrings.PdfNameObject));
				CMapReader.CheckOperandType(a, i * 3 + 1, typeof(PdfStrings.PdfNameObject));
				CMapReader.CheckOperandType(a, i * 3 + 2, typeof(CharacterCodes.CharacterCodeValue));
				byte[] bytes = a.GetOperands()[i * 3].AsString().GetBytes();
				byte[] bytes2 = a.GetOperands()[i * 3 + 1].AsString().GetBytes();
				int i2 = a.GetOperands()[i * 3 + 2].AsCharacterCode().ToInt32();
				c.AddCidRange(bytes, bytes2, (ushort)i2);
			}
		}

		/// <summary>
		/// Works like HandleCidRange but on pairs: each source code is passed as both ends of a
		/// range, so it maps that single code to the given CID.
		/// </summary>
		private static void HandleCidChar(ContentOperations.ContentOperation a, ref CMapReader.ParseFlags b, CharacterMapping.CharacterMap c)
		{
			CMapReader.CheckState(a, b, CMapReader.ParseFlags.InCMap);
			int num = a.GetOperands().Count % 2;
			if (num != 0)
			{
				throw new Exception(StringLookup.GetMessage(unchecked(-(388433311)) ^ -388390967));
			}
			num = a.GetOperands().Count / 2;
			for (int i = 0; i < num; i++)
			{
				CMapReader.CheckOperandType(a, i * 2, typeof(PdfStrings.PdfNameObject));
				CMapReader.CheckOperandType(a, i * 2 + 1, typeof(CharacterCodes.CharacterCodeValue));
				byte[] bytes = a.GetOperands()[i * 2].AsString().GetBytes();
				int i2 = a.GetOperands()[i * 2 + 1].AsCharacterCode().ToInt32();
				c.AddCidRange(bytes, bytes, (ushort)i2);
			}
		}

		/// <summary>
		/// Acts only on definitions with exactly two operands whose first operand is a name. Any
		/// other operand count, and any key other than the two symbols checked below, leaves the
		/// map unchanged and raises no error.
		/// </summary>
		private static void HandleDefinition(ContentOperations.ContentOperation a, ref CMapReader.ParseFlags b, CharacterMapping.CharacterMap c)
		{
			CMapReader.CheckState(a, b, CMapReader.ParseFlags.InCMap);
			if (a.GetOperands().Count == 2)
			{
				CMapReader.CheckOperandType(a, 0, typeof(Document.Names.NameObject));
				KeyModels.CMapOperator symbol = a.GetOperands()[0].AsName().Symbol;
				if (symbol == KeyModels.CMapOperator.Name2)
				{
					CMapReader.CheckOperandType(a, 1, typeof(Document.Names.NameObject));
					c.Name = a.GetOperands()[1].AsName().Name;
				}
				else
				{
					if (symbol == KeyModels.CMapOperator.WritingMode)
					{
						CMapReader.CheckOperandType(a, 1, typeof(CharacterCodes.CharacterCodeValue));
						c.WritingMode = a.GetOperands()[1].AsCharacterCode().ToInt32();
					}
				}
			}
		}

		/// <summary>
		/// Clears only the InCMap bit and leaves every other bit of the state as it was.
		/// </summary>
		private static void HandleEndCMap(ContentOperations.ContentOperation a, ref CMapReader.ParseFlags b, CharacterMapping.CharacterMap c)
		{
			CMapReader.CheckState(a, b, CMapReader.ParseFlags.InCMap);
			CMapReader.CheckOperandCount(a, 0);
			b &= ~CMapReader.ParseFlags.InCMap;
		}

		/// <summary>
		/// ORs InCMap into the state rather than replacing it, so whatever bits BeforeCMap sets
		/// stay set alongside it.
		/// </summary>
		private static void HandleBeginCMap(ContentOperations.ContentOperation a, ref CMapReader.ParseFlags b, CharacterMapping.CharacterMap c)
		{
			CMapReader.CheckState(a, b, CMapReader.ParseFlags.BeforeCMap);
			CMapReader.CheckOperandCount(a, 0);
			b |= CMapReader.ParseFlags.InCMap;
		}

		/// <summary>
		/// Reads until ReadOperation returns null, then returns the map even if no begin or end
		/// operator was seen. The state starts at BeforeCMap, the value HandleBeginCMap requires.
		/// </summary>
		public static CharacterMapping.CharacterMap ParseStream(Stream a)
		{
			CMapParsing.CMapTokenReader reader = new CMapParsing.CMapTokenReader(a);
			CharacterMapping.CharacterMap map = new CharacterMapping.CharacterMap();
			CMapReader.ParseFlags state = CMapReader.ParseFlags.BeforeCMap;
			ContentOperations.ContentOperation operation;
			while ((operation = CMapReader.ReadOperation(reader)) != null)
			{
				CMapReader.OperatorHandler handler;
				if (CMapReader.Handlers.TryGetValue(operation.GetOperatorName(), out handler))
				{
					handler(operation, ref state, map);
				}
			}
			return map;
		}

		/// <summary>
		/// Builds one operation from the token stream: every non-keyword value becomes an operand
		/// in order, and the first keyword token supplies the operator name and ends the operation.
		/// It returns null at end of input, including when operands were read but no keyword
		/// followed, so those trailing operands are dropped.
		/// </summary>
		private static ContentOperations.ContentOperation ReadOperation(Decoding.ObjectDecoder a)
		{
			ContentOperations.ContentOperation operation = new ContentOperations.ContentOperation();
			Tokens.PdfToken token = a.ReadToken();
			if (token == null)
			{
				return null;
			}
			while (token != null)
			{
				switch (token.Type)
				{
				case Tokens.PdfToken.TokenKind.Keyword:
				{
					string text = (string)token.GetValue();
					operation.SetOperatorName(text);
					return operation;
				}
				// A dictionary-end or array-end token at this point cannot start an operand, so it
				// throws.
				case Tokens.PdfToken.TokenKind.DictionaryEnd:
				case Tokens.PdfToken.TokenKind.ArrayEnd:
					throw new Exception(StringLookup.GetMessage(unchecked(-(1169597824)) ^ -1169671270));
				}
				// Passes in the token already read so that it is used as the start of the value
				// instead of being lost.
				ObjectTypes.PdfObject operand = a.ReadValue(token, 0u, 0u, true);
				// An ignorable value is replaced by reading further with no pending token. If
				// input ends while skipping, the partly built operation is discarded.
				while (operand.IsIgnorable())
				{
					operand = a.ReadValue(null, 0u, 0u, true);
					if (operand == null)
					{
						return null;
					}
				}
				operation.AddOperand(operand);
				token = a.ReadToken();
			}
			return null;
		}

		/// <summary>
		/// Throws unless the current state shares at least one bit with the required flags, and the
		/// message includes the operator name.
		/// </summary>
		private static void CheckState(ContentOperations.ContentOperation a, CMapReader.ParseFlags b, CMapReader.ParseFlags c)
		{
			if ((b & c) == 0)
			{
				throw new Exception(string.Concat(StringLookup.GetMessage(1400924153 ^ 1400977589), a.GetOperatorName(), StringLookup.GetMessage(1188957657 ^ 1189047139)));
			}
		}

		/// <summary>
		/// Throws when the operand count differs from the exact expected count, and the message
		/// names the operator and the expected number.
		/// </summary>
		private static void CheckOperandCount(ContentOperations.ContentOperation a, int b)
		{
			if (a.GetOperands().Count != b)
			{
				throw new Exception(string.Concat(new string[]
				{
					StringLookup.GetMessage(-1555683618 ^ -1555656942),
					a.GetOperatorName(),
					StringLookup.GetMessage(453850986 ^ 453793616),
					b.ToString(),
					StringLookup.GetMessage(~-1938878813 ^ 1938919732)
				}));
			}
		}

		/// <summary>
		/// Throws when operand b is not an instance of type c or of a subclass. The message counts
		/// positions from 1, so index 0 shows as 1, followed by the operator and the type name.
		/// </summary>
		private static void CheckOperandType(ContentOperations.ContentOperation a, int b, System.Type c)
		{
			if (!c.IsInstanceOfType(a.GetOperands()[b]))
			{
				throw new Exception(string.Concat(new string[]
				{
					StringLookup.GetMessage(-1612125728 ^ -1612084892),
					(b + 1).ToString(),
					StringLookup.GetMessage(unchecked(-(2041915372)) ^ -2041857908),
					a.GetOperatorName(),
					StringLookup.GetMessage(1622820122 ^ 1622877602),
					(c == null) ? null : c.Name,
					StringLookup.GetMessage(unchecked(-1781942620 + -2092978412) ^ 420064168)
				}));
			}
		}

		/// <summary>
		/// Maps operator names to handlers. The static constructor fills it, and afterwards it is
		/// only read.
		/// </summary>
		private static readonly Dictionary<string, CMapReader.OperatorHandler> Handlers;

		/// <summary>
		/// The state is passed by ref so that a handler's change is seen by the operations handled
		/// after it.
		/// </summary>
		private delegate void OperatorHandler(ContentOperations.ContentOperation op, ref CMapReader.ParseFlags state, CharacterMapping.CharacterMap map);
	}
}
