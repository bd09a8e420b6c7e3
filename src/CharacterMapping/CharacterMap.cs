/*
 * Converts between byte strings, character codes, CIDs and Unicode text, using tables filled
 * through the internal Add methods. Code space ranges, grouped by byte length, decide how bytes
 * split into codes and whether a code may be encoded. CID ranges are kept twice: bucketed by code
 * length and high bytes for code-to-CID lookups, and sorted by base CID for the reverse direction.
 * Unicode mappings are kept newest first. The composite Try methods chain these steps, and each
 * Try method fills its output even on failure, often with an identity fallback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CharacterCode = Text.CharacterCode;
using CidRangeDefinition = CidRanges.CidRangeDefinition;
using RangeValidator = Validation.RangeValidator;
using UnicodeMapping = UnicodeMappings.UnicodeMapping;

namespace CharacterMapping {
	internal class CharacterMap {
		/// <summary>
		/// Code-to-CID index keyed by code byte length, then by the code value shifted right by 8.
		/// Each innermost list is sorted by Start with no overlaps, and TryGetCid binary-searches
		/// it.
		/// </summary>
		private readonly Dictionary<uint, Dictionary<uint, List<CidRange>>> cidRangeLookup;
		/// <summary>
		/// Holds every CID range from all buckets, ordered by base CID for the CID-to-code search
		/// in TryGetCharacterCode. It shares the same CidRange objects as cidRangeLookup, so
		/// trimming one updates both.
		/// </summary>
		private readonly List<CidRange> cidRangesByCid;
		/// <summary>
		/// Code space ranges grouped by code byte length; TryBytesToCodes tries lengths 1 to 4
		/// against these.
		/// </summary>
		private readonly Dictionary<int, List<RangeValidator>> codeSpaceRanges;
		private readonly Dictionary<int, List<CidRangeDefinition>> cidRangeDefinitions;
		/// <summary>
		/// Kept newest first, so the most recently added mapping wins wherever ranges overlap.
		/// </summary>
		private readonly List<UnicodeMapping> unicodeMappings;
		private string name;
		private int writingMode;
		internal CharacterMap(  ) {
			cidRangeLookup = new Dictionary<uint, Dictionary<uint, List<CidRange>>> (  );
			cidRangesByCid = new List<CidRange> (  );
			codeSpaceRanges = new Dictionary<int, List<RangeValidator>> (  );
			cidRangeDefinitions = new Dictionary<int, List<CidRangeDefinition>> (  );
			unicodeMappings = new List<UnicodeMapping> (  );
		}

		public string Name { get { return name; } internal set { name = value; } }
		public int WritingMode { get { return writingMode; } internal set { writingMode = value; } }

		/// <summary>
		/// Treats the first byte as least significant, so bytes 01 02 with length 2 give 0x0201.
		/// Lengths of 1 to 4 fit the uint result.
		/// </summary>
		internal static uint ReadUIntLittleEndian( byte [] bytes, int offset, int length ) {
			uint value = 0;
			for( int index = 0; index < length; index++ ) {
				value = value + ( ( uint ) bytes [ offset + index ]  << index * 8);
			}
			return value;
		}
		/// <summary>
		/// Only ranges registered for the code's own byte length are checked, so a one-byte code
		/// never matches a two-byte range.
		/// </summary>
		private bool IsInCodeSpace( CharacterCode code ) {
			if( codeSpaceRanges.ContainsKey ( code.Length))  {
				foreach( RangeValidator range in codeSpaceRanges [ code.Length]) {
					if( range.IsWithinBounds ( code ))  {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Each code is looked up even after a failure. Unmapped entries hold the code's own value,
		/// and the result is true only if all codes mapped.
		/// </summary>
		public bool TryGetCids( CharacterCode [] codes, out uint [] cids ) {
			cids = new uint [ codes.Length ];
			bool allFound = true;
			for( int index = 0; index < codes.Length; index++ ) {
				if( !TryGetCid ( codes [ index ], out cids [ index ]))  {
					allFound = false;
				}
			}
			return allFound;
		}
		public bool TryGetCid( CharacterCode code, out uint cid ) {
			Dictionary<uint, List<CidRange>> rangesByHighBytes;
			List<CidRange> ranges;
			// A code must be inside the code space and have a bucket for both its length and its
			// high bytes; otherwise the identity fallback below applies.
			if( IsInCodeSpace ( code ) && cidRangeLookup.TryGetValue ((( uint ) code.Length), out rangesByHighBytes ) && rangesByHighBytes.TryGetValue (( code.Decimal >> 8 ), out ranges ))  {
				cid = code.Decimal;
				{
					int low = 0;
					int high = ranges.Count - 1;
					while( low <= high ) {
						int middle = ( high + low ) / 2;
						CidRange range = ranges [ middle ];
						if( cid < range.Start ) {
							high = middle - 1;
						} else if( cid > range.End ) {
							low = middle + 1;
						} else {
							// Offsets the code by base minus start; the unsigned wraparound when
							// base is below start cancels out on the addition. Example: range
							// 0x0120-0x012F with base 500 maps 0x0125 to 505.
							cid = cid + ( range.GetBaseCid (  ) - range.Start);
							return true;
						}
					}
				}
			}
			cid = code.Decimal;
			return false;
		}
		/// <summary>
		/// Each CID is tried even after a failure; the result is true only if every CID mapped back
		/// to a code.
		/// </summary>
		public bool TryGetCharacterCodes( uint [] cids, out CharacterCode [] codes ) {
			codes = new CharacterCode [ cids.Length ];
			bool allFound = true;
			for( int index = 0; index < cids.Length; index++ ) {
				if( !TryGetCharacterCode ( cids [ index ], out codes [ index ]))  {
					allFound = false;
				}
			}
			return allFound;
		}
		/// <summary>
		/// Reverse lookup: finds the range whose CID span, base to base plus (End minus Start),
		/// holds the CID and maps back by the same offset. Example: base 500 with start 0x0120
		/// turns 505 into 0x0125. Results are always built as two-byte codes, whatever the range's
		/// code length.
		/// </summary>
		public bool TryGetCharacterCode( uint cid, out CharacterCode code ) {
			if(cidRangesByCid.Count == 0)
			{
			    //Encoding not found in CMap or custom encoding, use Identity as fallback.
			    code = new CharacterCode(cid, 2);
			    return false;
			}
			{
				int low = 0;
				int high = cidRangesByCid.Count - 1;
				while( low <= high ) {
					int middle = ( high + low ) / 2;
					CidRange range = cidRangesByCid [ middle ];
					if( cid >= range.GetBaseCid (  ) && cid <= range.GetBaseCid (  ) + ( range.End - range.Start ))  {
						code = new CharacterCode(cid - range.GetBaseCid (  ) + range.Start, 2);
						return true;
					}
					// The search relies on cidRangesByCid being ordered by base CID, as
					// InsertSortedByCid keeps it.
					if( cid < range.GetBaseCid (  )) {
						high = middle - 1;
					} else {
						low = middle + 1;
					}
				}
			}
			//Encoding not found in CMap or custom encoding, use Identity as fallback.
			code = new CharacterCode(cid, 2);
			return false;
		}

		/// <summary>
		/// Splits bytes greedily: at each position it takes the shortest length from 1 to 4 that
		/// some code space range accepts. If no length fits, the whole result is discarded and an
		/// empty array is returned with false. Empty input gives an empty array and true.
		/// </summary>
		public bool TryBytesToCodes( byte [] bytes, out CharacterCode [] codes ) {
			int position = 0;
			var result = new List<CharacterCode> ( );
			while ( position < bytes.Length ) {
				int codeLength = 1;
				while ( codeLength <= 4 ) {
					bool found = false;
					if ( codeSpaceRanges.ContainsKey ( codeLength ) ) {
						if ( codeSpaceRanges [ codeLength ].Any ( range => range.IsCrcInRange ( bytes, position, codeLength ) ) ) {
							result.Add ( ReadCode ( bytes, position, codeLength ) );
							found = true;
							position = position + codeLength;
						}
					}
					if ( found ) {
						break;
					}
					codeLength++;
				}
				if ( codeLength > 4 ) {
					codes = Array.Empty<CharacterCode> ( );
					return false;
				}
			}
			codes = result.ToArray ( );
			return true;
		}
		/// <summary>
		/// Copies the bytes so the code does not share the caller's buffer.
		/// </summary>
		private static CharacterCode ReadCode( byte [] bytes, int offset, int length ) {
			byte [] codeBytes = new byte [ length ];
			for( int index = 0; index < length; index++ ) {
				codeBytes [ index ] = bytes [ offset + index ];
			}
			return new CharacterCode ( codeBytes );
		}

		/// <summary>
		/// Codes outside the code space are left out of the output rather than stopping the
		/// encoding. The bytes therefore hold the encodable codes in order, and the result reports
		/// whether any were dropped.
		/// </summary>
		public bool TryEncodeCodes( CharacterCode [] codes, out byte [] bytes ) {
			bool allEncoded = true;
			MemoryStream stream = new MemoryStream (  );
			try {
				foreach( CharacterCode code in codes ) {
					if( IsInCodeSpace ( code ))  {
						stream.Write ( code.GetBytes (  ), 0, code.GetBytes (  ).Length);
					} else {
						allEncoded = false;
					}
				}
				bytes = stream.ToArray (  );
			}
			finally {
				if( stream != null ) {
					stream.Dispose (  );
				}
			}
			return allEncoded;
		}
		/// <summary>
		/// Bytes are copied whether or not the code is in the code space; the return value only
		/// reports membership.
		/// </summary>
		public bool TryEncodeCode( CharacterCode code, out byte [] bytes ) {
			bytes = new byte [ code.GetBytes (  ).Length];
			Buffer.BlockCopy ( code.GetBytes (  ), 0, bytes, 0, code.GetBytes (  ).Length);
			return IsInCodeSpace ( code );
		}

		/// <summary>
		/// On failure TryDecodeCode leaves a one-element array holding a NUL character, so each
		/// undecodable code adds one NUL to the text.
		/// </summary>
		public bool TryDecodeCodes( CharacterCode [] codes, out String text ) {
			bool allDecoded = true;
			StringBuilder builder = new StringBuilder (  );
			foreach( CharacterCode code in codes ) {
				if( TryDecodeCode ( code, out char [] chars ))  {
					builder.Append ( chars, 0, chars.Length);
				} else {
					builder.Append ( chars, 0, chars.Length);
					allDecoded = false;
				}
			}
			text = builder.ToString (  );
			return allDecoded;
		}
		/// <summary>
		/// The first mapping whose TryMap succeeds wins; with the newest-first list, this is the
		/// most recently added one. Mapped bytes are read as big-endian UTF-16 units: each pair is
		/// swapped before BitConverter.ToChar, which on a little-endian machine turns 00 41 into
		/// 'A'. An odd trailing byte is ignored.
		/// </summary>
		public bool TryDecodeCode( CharacterCode code, out char [] chars ) {
			foreach( UnicodeMapping mapping in unicodeMappings ) {
				if( mapping.TryMap ( code, out CharacterCode unicode ))  {
					chars = new char [ unicode.Length / 2];
					for( int index = 0; index < ( unicode.Length / 2 ); index++ ) {
						byte [] pair = new [] { unicode.GetBytes (  ) [ ( index * 2 ) + 1], unicode.GetBytes (  ) [ index * 2]};
						char character = BitConverter.ToChar ( pair, 0 );
						chars [ index ] = character;
					}
					return true;
				}
			}
			chars = new char [ 1 ];
			return false;
		}

		public bool TryMapCodeToChars( CharacterCode code, out char [] chars ) => TryDecodeCode ( code, out chars );
		public bool TryGetChars( CharacterCode code, out char [] chars ) => TryDecodeCode ( code, out chars );
		public bool TryReadCharacterCodes( byte [] bytes, out CharacterCode [] codes ) => TryBytesToCodes ( bytes, out codes );

		/// <summary>
		/// Maps each character of the text to one code by running the Unicode mappings in reverse.
		/// Unmapped characters keep a code built from the character itself.
		/// </summary>
		public bool TryParseHexCodes( String text, out CharacterCode [] codes ) {
			bool allMapped = true;
			codes = new CharacterCode [ text.Length];
			for( int index = 0; index < text.Length; index++ ) {
				if( TryMapCharToCode ( text [ index ], out CharacterCode code ))  {
					codes [ index ] = code;
				} else {
					codes [ index ] = code;
					allMapped = false;
				}
			}
			return allMapped;
		}

		/// <summary>
		/// Convert.ToChar throws OverflowException for values above 0xFFFF, so only values that fit
		/// one UTF-16 unit can be mapped.
		/// </summary>
		public bool TryMapCidToCode( uint value, out CharacterCode code ) {
			CharacterCode character = new CharacterCode ( Convert.ToChar ( value ));
			foreach( UnicodeMapping mapping in unicodeMappings ) {
				if( mapping.TryMapToCode ( character, out CharacterCode mapped ))  {
					code = mapped;
					return true;
				}
			}
			code = character;
			return false;
		}
		public bool TryMapCharToCode( char value, out CharacterCode code ) {
			CharacterCode character = new CharacterCode ( value );
			foreach( UnicodeMapping mapping in unicodeMappings ) {
				if( mapping.TryMapToCode ( character, out CharacterCode mapped ))  {
					code = mapped;
					return true;
				}
			}
			code = character;
			return false;
		}

		/// <summary>
		/// Uses non-short-circuit &amp; so the second step always runs and assigns its out value.
		/// When splitting fails the codes are empty, so the text comes out empty.
		/// </summary>
		public bool TryDecodeBytes( byte [] bytes, out String text ) {
			bool parsed = TryBytesToCodes ( bytes, out CharacterCode [] codes );
			return parsed & TryDecodeCodes ( codes, out text );
		}
		public bool TryHexToBytes( String text, out byte [] bytes ) {
			bool parsed = TryParseHexCodes ( text, out CharacterCode [] codes );
			return parsed & TryEncodeCodes ( codes, out bytes );
		}
		public bool TryCharToBytes( char character, out byte [] bytes ) {
			bool mapped = TryMapCharToCode ( character, out CharacterCode code );
			return mapped & TryEncodeCode ( code, out bytes );
		}
		public bool TryCidsToBytes( uint [] cids, out byte [] bytes ) {
			bool mapped = TryGetCharacterCodes ( cids, out CharacterCode [] codes );
			return mapped & TryEncodeCodes ( codes, out bytes );
		}
		public bool TryCidToBytes( uint cid, out byte [] bytes ) {
			bool mapped = TryGetCharacterCode ( cid, out CharacterCode code );
			return mapped & TryEncodeCode ( code, out bytes );
		}

		public bool TryBytesToCids( byte [] bytes, out uint [] cids ) {
			bool parsed = TryBytesToCodes ( bytes, out CharacterCode [] codes );
			return parsed & TryGetCids ( codes, out cids );
		}
		public bool TryCidsToText( uint [] cids, out String text ) {
			bool mapped = TryGetCharacterCodes ( cids, out CharacterCode [] codes );
			return mapped & TryDecodeCodes ( codes, out text );
		}
		public bool TryCidToChars( uint cid, out char [] chars ) {
			bool mapped = TryGetCharacterCode ( cid, out CharacterCode code );
			return mapped & TryDecodeCode ( code, out chars );
		}
		public bool TryHexToCids( String text, out uint [] cids ) {
			bool parsed = TryParseHexCodes ( text, out CharacterCode [] codes );
			return parsed & TryGetCids ( codes, out cids );
		}
		public bool TryCharToCid( char character, out uint cid ) {
			bool mapped = TryMapCharToCode ( character, out CharacterCode code );
			return mapped & TryGetCid ( code, out cid );
		}

		/// <summary>
		/// Ranges are grouped by the validator's ExpectedLength; duplicates and overlaps are kept
		/// as given.
		/// </summary>
		internal void AddCodeSpaceRange( byte [] low, byte [] high ) {
			var range = new RangeValidator ( low, high );
			if( codeSpaceRanges.ContainsKey ( range.ExpectedLength))  {
				codeSpaceRanges [ range.ExpectedLength].Add ( range );
			} else {
				codeSpaceRanges.Add ( range.ExpectedLength, new List<RangeValidator> {range});
			}
		}
		/// <summary>
		/// Inserting at the front gives later mappings priority in every Unicode lookup, in both
		/// directions.
		/// </summary>
		internal void AddUnicodeMapping( byte [] low, byte [] high, byte [] unicode ) {
			unicodeMappings.Insert ( 0, new UnicodeMapping ( low, high, unicode ));
		}

		internal void AddUnicodeMapping( byte [] low, byte [] high, byte [] [] unicodes ) {
			unicodeMappings.Insert ( 0, new UnicodeMapping ( low, high, unicodes ));
		}

		/// <summary>
		/// The definition is stored newest first by byte length. The range is also indexed for
		/// lookups, where it overrides any codes it overlaps.
		/// </summary>
		internal void AddCidRange( byte [] low, byte [] high, ushort baseCid ) {
			var definition = new CidRangeDefinition ( low, high, baseCid );
			if( cidRangeDefinitions.ContainsKey ( low.Length))  {
				cidRangeDefinitions [ low.Length].Insert ( 0, definition );
			} else {
				cidRangeDefinitions.Add ( low.Length, new List<CidRangeDefinition> {definition});
			}
			var codeLength = ( uint ) definition.GetLow().Length;
			uint start = definition.GetLow().Decimal;
			var end = definition.GetHigh().Decimal;
			// The range is added in pieces that each stay within one high-bytes bucket.
			uint pieceStart = start;
			while( true ) {
				// Example: 0x01F0-0x0210 with base 100 becomes 0x01F0-0x01FF at base 100 and
				// 0x0200-0x0210 at base 116, so every code keeps its CID.
				uint pieceEnd = Math.Min ( end, pieceStart | 0xFF );
				var range = new CidRange ( pieceStart, pieceEnd, baseCid + ( pieceStart - start ));
				AddCidRangeToLookup ( codeLength, range );
				// Checking before incrementing keeps pieceEnd + 1 from wrapping when end is the
				// largest uint.
				if( pieceEnd >= end ) {
					break;
				}
				pieceStart = pieceEnd + 1;
			}
		}

		/// <summary>
		/// Adds a range so that the newest definition wins: overlapped parts of older ranges in the
		/// same bucket are removed, trimmed or split, and the pieces left keep their original CIDs.
		/// The bucket stays sorted by Start with no overlaps, which TryGetCid's binary search
		/// needs.
		/// </summary>
		private void AddCidRangeToLookup( uint codeLength, CidRange range ) {
			Dictionary<uint, List<CidRange>> rangesByHighBytes;
			if( !cidRangeLookup.TryGetValue ( codeLength, out rangesByHighBytes ))  {
				rangesByHighBytes = new Dictionary<uint, List<CidRange>> (  );
				cidRangeLookup.Add ( codeLength, rangesByHighBytes );
			}
			// Ranges are bucketed by the Start code's bytes above the lowest one; callers pass
			// ranges whose End stays within the same bucket.
			uint highBytes = range.Start >> 8;
			List<CidRange> ranges;
			if( !rangesByHighBytes.TryGetValue ( highBytes, out ranges ))  {
				ranges = new List<CidRange> (  );
				rangesByHighBytes.Add ( highBytes, ranges );
			}
			// Changes are collected and applied after the loop because ranges is being enumerated.
			var removed = new List<CidRange> (  );
			var added = new List<CidRange> {range};
			foreach( CidRange existing in ranges ) {
				if( ( range.Start <= existing.Start ) && ( range.End >= existing.End ))  {
					removed.Add ( existing );
				} else if(( range.Start > existing.Start ) && ( range.Start <= existing.End ) && ( range.End >= existing.End ))  {
					// Trimming in place also shortens the CID span seen through cidRangesByCid,
					// since both lists share the object. Its base CID, and so its sort position,
					// stays the same.
					existing.End = range.Start - 1;
				} else if(( range.Start <= existing.Start ) && ( range.End < existing.End ) && ( range.End >= existing.Start ))  {
					// The rest is replaced by a range whose start and base CID move up by the same
					// amount, so the remaining codes keep their original CIDs.
					removed.Add ( existing );
					added.Add ( new CidRange ( range.End + 1, existing.End, existing.GetBaseCid(  ) + ( range.End + 1 - existing.Start)));
				} else if(( range.Start > existing.Start ) && ( range.End < existing.End )) {
					removed.Add ( existing );
					added.Add ( new CidRange ( existing.Start, range.Start - 1, existing.GetBaseCid(  )));
					added.Add ( new CidRange ( range.End + 1, existing.End, existing.GetBaseCid(  ) + ( range.End + 1 - existing.Start)));
				}
			}
			foreach( CidRange obsolete in removed ) {
				cidRangesByCid.Remove ( obsolete );
				ranges.Remove ( obsolete );
			}
			foreach( CidRange item in added ) {
				InsertSortedByCid ( item );
				if( ranges.Count == 0 )  {
					ranges.Add ( item );
				} else {
					int low = 0;
					int high = ranges.Count - 1;
					// Finds the first range whose End is not below the new Start. With overlaps
					// already removed, this keeps the list ordered by Start.
					while( low <= high ) {
						int middle = ( high + low ) / 2;
						CidRange current = ranges [ middle ];
						if( item.Start > current.End ) {
							low = middle + 1;
						} else {
							high = middle - 1;
						}
					}
					ranges.Insert ( low, item );
				}
			}
		}

		/// <summary>
		/// Upper-bound search: a range whose base CID equals an existing one is placed after it.
		/// </summary>
		private void InsertSortedByCid( CidRange range ) {
			if( cidRangesByCid.Count == 0 )  {
				cidRangesByCid.Add ( range );
				return;
			}
			int low = 0;
			int high = cidRangesByCid.Count - 1;
			while( low <= high ) {
				int middle = ( high + low ) / 2;
				CidRange current = cidRangesByCid [ middle ];
				if( range.GetBaseCid (  ) < current.GetBaseCid (  )) {
					high = middle - 1;
				} else {
					low = middle + 1;
				}
			}
			cidRangesByCid.Insert ( low, range );
		}

		/// <summary>
		/// Inclusive code span Start to End, whose first code maps to the base CID and each later
		/// code to one more. End is settable so AddCidRangeToLookup can trim a range in place.
		/// </summary>
		private class CidRange {
			private uint start;
			private uint end;
			private uint baseCid;
			public uint Start { get { return start; } set { start = value; } }
			public uint End { get { return end; } set { end = value; } }

			public uint GetBaseCid(  ) { return baseCid; }
			public void SetBaseCid( uint value ) { baseCid = value; }

			public CidRange( uint rangeStart, uint rangeEnd, uint rangeBaseCid ) {
				Start = rangeStart;
				End = rangeEnd;
				SetBaseCid ( rangeBaseCid );
			}
		}
	}
}
