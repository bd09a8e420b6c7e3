/*
 * Reads a PDF file's header version and its chain of cross-reference sections, and hands the
 * newest section to the cache store. The constructor does all the work through ReadDocument.
 * ReadXrefSectionHeader finds the header and records in Shift how far into the stream it starts.
 * ReadTrailer then locates the final startxref offset, and ReadCrossTable parses either a classic
 * table (ReadXRefFields) or a cross-reference stream (ReadXRefStream). Each section follows its
 * Prev link recursively, and readSections stops any offset from being read twice. Every file
 * offset taken from the data has Shift added before it is used as a stream position.
 */
using ArrayTypes;
using ByteSources;
using CacheStores;
using CrossReference;
using DecodeErrors;
using Decoding;
using DictionaryTypes;
using Security;
using KeyModels;
using ObjectTypes;
using PdfStreams;
using ResourceKeys;
using System;
using System.Collections.Generic;
using System.IO;
using Tokens;

namespace PdfParsing
{
    internal partial class PdfCrossReferenceReader : ObjectDecoder
    {
        #region Source constants
        /// <summary>
        /// Matched forwards against the first bytes of the stream; the int elements are compared
        /// directly with byte values.
        /// </summary>
        private static readonly int[] HeaderTag = { '%', 'P', 'D', 'F', '-' };
        // Kept backwards: FindStartXref matches it from the end of the file towards the start.
        private static readonly int[] StartXrefTag = { 'f', 'e', 'r', 'x', 't', 'r', 'a', 't', 's' };
        #endregion

        /// <summary>
        /// Index of the header's first byte in the stream. For example, ten junk bytes before the
        /// header give Shift 10, so a startxref value of 500 is sought at position 510.
        /// </summary>
        private int Shift = 0;

        /// <summary>
        /// Offsets of sections already parsed during the current ReadTrailer call. A Prev whose
        /// offset fails to Add is not followed, so a chain that loops back ends instead of
        /// recursing forever.
        /// </summary>
        private readonly HashSet<long> readSections = new HashSet<long>();

        public PdfCrossReferenceReader(ICacheStore cacheStore, Stream stream) : base(stream)
        {
            // All parsing happens here, so a constructed reader already holds its version,
            // sections and decryption context.
            this.ReadDocument(cacheStore);
        }

        private (int Major, int Minor) version;

        private XrefSection crossReference;

        /// <summary>
        /// Reads the header and every cross-reference section from the last one back, and hands
        /// them to the store, which then resolves the references this reader parses. The handler of an
        /// encrypted file, opened with the empty user password, then decrypts what it reads.
        /// </summary>
        public void ReadDocument(ICacheStore cacheStore)
        {
            // The stream is rewound after this call because the header search reads from the
            // current position and expects it to be the start of the file.
            this.ObjectReferences(cacheStore);
            this.Stream.Seek(0L, SeekOrigin.Begin);
            // Must run before ReadTrailer: it sets Shift, which every offset read afterwards
            // depends on.
            this.version = this.ReadXrefSectionHeader();
            this.crossReference = this.ReadTrailer();
            (cacheStore as ObjectCacheStore)?.SetCrossReference(this.crossReference);
            // Decryption can only be set up here because it needs the trailer that ReadTrailer has
            // just produced.
            this.Decryption(DecryptionContext.Open(this.crossReference.GetTrailer(), ""));
        }

        public (int Major, int Minor) GetVersion() => this.version;

        /// <summary>
        /// The newest cross-reference section; its Root is the trailer dictionary.
        /// </summary>
        public XrefSection GetTrailer() => this.crossReference;

        /// <summary>
        /// Scans at most the first 1024 bytes for the header tag and takes the major digit one byte
        /// after the tag and the minor digit three bytes after it. For "%PDF-1.7" at position 0 the
        /// tag ends at index 4, chunk[5] is '1' and chunk[7] is '7', giving (1, 7) and Shift 4 - 5
        /// + 1 = 0.
        /// </summary>
        public (int Major, int Minor) ReadXrefSectionHeader()
        {
            // Shorter streams are read whole, so the chunk never exceeds the stream's length.
            var size = this.Stream.Length >= 1024 ? 1024 : (int)this.Stream.Length;
            var chunk = new Byte[size];

            this.Stream.Read(chunk, 0, size);
            var tagIndex = 0;

            for (int index = 0; index < size; index++) // iteration
            {
                if (chunk[index] == HeaderTag[tagIndex])
                {
                    ++tagIndex;

                    if (tagIndex == HeaderTag.Length) // found!!
                    {
                        tagIndex = 0;

                        // Guards the read of the minor digit at index + 3; a tag too near the
                        // chunk's end is skipped and the scan goes on.
                        if (chunk.Length > index + 3)
                        {
                            if (Int32.TryParse(((char)chunk[index + 1]).ToString(), out int major) &&
                                Int32.TryParse(((char)chunk[index + 3]).ToString(), out int minor))
                            {
                                // Converts the index of the tag's last byte into the index of its
                                // first byte.
                                this.Shift = index - HeaderTag.Length + 1;
                                return (major, minor);
                            }
                        }
                    }
                }
                else
                {
                    // Any mismatch restarts the match from the first tag character.
                    tagIndex = 0;
                }
            }

            // Reached when no tag followed by two parseable digits appears in the scanned bytes.
            throw new DecodeException(StringLookup.GetMessage(-1299946682 ^ -1299887756));
        }

        /// <summary>
        /// Saves and restores the stream position, so callers see the stream where they left it.
        /// Clearing readSections makes each call walk the Prev chain afresh.
        /// </summary>
        public XrefSection ReadTrailer()
        {
            var position = this.Stream.Position;
            var startXref = this.FindStartXref();
            this.readSections.Clear();
            // The starting section is registered first, so a Prev pointing back to it is not
            // parsed again.
            this.readSections.Add(startXref);
            this.Stream.Seek(startXref, SeekOrigin.Begin);
            var section = this.ReadCrossTable();
            this.Stream.Seek(position, SeekOrigin.Begin);
            return section;
        }

        /// <summary>
        /// Reads the last 1024 bytes (or the whole stream if shorter) and walks them backwards
        /// against the reversed keyword. This finds the last occurrence in the file. If the chunk
        /// is shorter than the keyword, the loop never runs and the method throws.
        /// </summary>
        private int FindStartXref()
        {
            var start = this.Stream.Length - 1024L > 0L ? this.Stream.Length - 1024L : 0L;
            var end = this.Stream.Length;
            var chunk = new Byte[end - start];

            this.Stream.Seek(start, SeekOrigin.Begin);
            this.Stream.Read(chunk, 0, chunk.Length);
            var tagIndex = 0;

            for (int index = chunk.Length - StartXrefTag.Length; index >= 0; index--)
            {
                if (chunk[index] == StartXrefTag[tagIndex])
                {
                    ++tagIndex;

                    if (tagIndex == StartXrefTag.Length)
                    {
                        // When the match completes, index is the keyword's first byte. Seeking to
                        // index + 1 + length lands one byte past the byte that follows the
                        // keyword, where the offset token is read.
                        this.Stream.Seek(start + index + 1L + StartXrefTag.Length, SeekOrigin.Begin);
                        var node = this.Next();

                        if (node.Type != PdfToken.TokenKind.Int)
                        {
                            throw new DecodeException(String.Format(StringLookup.GetMessage(1333553874 ^ 1333608626), this.Stream.Position));
                        }

                        // The stored offset is relative to the header, so Shift is added to make
                        // it a stream position.
                        return (int)node.GetValue() + this.Shift;
                    }
                }
                else
                {
                    tagIndex = 0;
                }
            }

            throw new DecodeException(String.Format(StringLookup.GetMessage(-27373853 ^ -27302911), this.Stream.Position));
        }

        /// <summary>
        /// Decides the section's form from its first token. A matching identifier means a classic
        /// table. An integer is the object number of a cross-reference stream object, so the
        /// position is rewound to let that object be read from its first token.
        /// </summary>
        private XrefSection ReadCrossTable()
        {
            var startPosition = this.Stream.Position;
            var node = this.Next();

            if (node.Type == PdfToken.TokenKind.Identifier && String.Equals((String)node.GetValue(), StringLookup.GetMessage(1410085979 ^ 1410146149), StringComparison.Ordinal))
            {
                // has cross-reference table
                return this.ReadXRefFields();
            }
            else if (node.Type == PdfToken.TokenKind.Int)
            {
                // has cross-reference stream
                this.Stream.Seek(startPosition, SeekOrigin.Begin);
                // False lets this stream's own Prev chain be followed.
                return this.ReadXRefStream(false);
            }

            throw new DecodeException(StringLookup.GetMessage(-2023098340 ^ -2023173290) + this.Stream.Position);
        }

        /// <summary>
        /// Reads subsections while the next token is an integer. The first subsection becomes the
        /// section's NextLink and later ones are chained through Next. The first non-integer token
        /// must equal the looked-up identifier, after which the trailer dictionary is read.
        /// </summary>
        private XrefSection ReadXRefFields()
        {
            var firstXrefObject = new XrefSection();
            XrefSubsection xrefObject = null;
            PdfToken node = null;

            // The token that ends the loop stays in node and is checked below.
            while ((node = this.Next()).Type == PdfToken.TokenKind.Int) // read xref sub-table
            {
                var tableObject = this.ReadSubsection(node);

                if (firstXrefObject.GetNextLink() == null)
                {
                    firstXrefObject.SetNextLink(tableObject);
                }

                if (xrefObject != null)
                {
                    xrefObject.Next = tableObject;
                }

                xrefObject = tableObject;
            }

            if (node.Type == PdfToken.TokenKind.Identifier && (String)node.GetValue() == StringLookup.GetMessage(1795043136 ^ 1795097832))
            {
                var trailerDictNode = this.ReadTrailerDictionary();
                firstXrefObject.SetTrailer(trailerDictNode);

                if (trailerDictNode.Get(CMapOperator.XRefStm) != null)
                {
                    this.Stream.Seek(trailerDictNode.GetResolved(CMapOperator.XRefStm).GetInt32() + this.Shift, SeekOrigin.Begin);
                    // True stops the hybrid stream from following its own Prev; the chain
                    // continues through this trailer's Prev instead.
                    firstXrefObject.XRefStm = this.ReadXRefStream(true);
                }

                if (trailerDictNode.Get(CMapOperator.Prev) != null)
                {
                    // The Prev section may be either a table or a stream, because ReadCrossTable
                    // is used to parse it.
                    long prevOffset = trailerDictNode.GetResolved(CMapOperator.Prev).GetInt32() + this.Shift;

                    // A repeated offset leaves Prev null and ends the recursion.
                    if (this.readSections.Add(prevOffset))
                    {
                        this.Stream.Seek(prevOffset, SeekOrigin.Begin);
                        firstXrefObject.Prev = this.ReadCrossTable();
                    }
                }
            }
            else
            {
                throw new DecodeException(StringLookup.GetMessage(453850986 ^ 453778640) + this.Stream.Position);
            }

            return firstXrefObject;
        }

        /// <summary>
        /// When mode is true, the stream's Prev link is not followed; only the hybrid XRefStm path
        /// passes true.
        /// </summary>
        private XrefSection ReadXRefStream(bool mode)
        {
            var xrefStreamValue = this.ReadTaggedValue();

            if (!xrefStreamValue.HasDictionary())
            {
                throw new Exception(StringLookup.GetMessage(-2041915372 ^ -2041842658) + this.Stream.Position);
            }

            var xrefStream = xrefStreamValue.AsStream();
            xrefStream.GetDictionary().MarkAsStream();
            var xrefStreamDict = xrefStream.GetDictionary();

            // The dictionary's Type must be the XRef name, otherwise an exception is thrown.
            if (xrefStreamDict.Get(CMapOperator.Type).AsName().Symbol != CMapOperator.XRef)
            {
                throw new Exception(String.Concat(new String[]
                {
                    StringLookup.GetMessage(-834504734 ^ -834478546),
                    CMapOperator.Type.Name,
                    StringLookup.GetMessage(-688671256 ^ -688744006),
                    CMapOperator.XRef.Name,
                    StringLookup.GetMessage(-1555683618 ^ -1555656942)
                }));
            }

            var size = xrefStreamDict.Get(CMapOperator.Size);

            if (!size.IsInt32())
            {
                throw new Exception(String.Concat(StringLookup.GetMessage(-342315291 ^ -342358231), CMapOperator.Size.Name, StringLookup.GetMessage(18883625 ^ 18942019)));
            }

            var w = xrefStreamDict.Get(CMapOperator.W);

            if (!w.IsArray())
            {
                throw new Exception(String.Concat(StringLookup.GetMessage(12817692 ^ 12795088), CMapOperator.W.Name, StringLookup.GetMessage(2080329061 ^ 2080268737)));
            }

            var widths = (WidthArray)w;

            // Exactly three field widths are needed, one each for the type field and the two data
            // fields of every entry.
            if (widths.Count != 3)
            {
                throw new Exception(String.Concat(StringLookup.GetMessage(343969993 ^ 344046611), CMapOperator.W.Name, StringLookup.GetMessage(-123725636 ^ -123653040)));
            }

            // Each width is a byte count, read as big-endian by ReadForXrefWidth.
            var wdata = new int[3];
            wdata[0] = widths.GetResolved(0).GetInt32();
            wdata[1] = widths.GetResolved(1).GetInt32();
            wdata[2] = widths.GetResolved(2).GetInt32();

            // Flat list of pairs: first object number, then entry count.
            var goodIndexes = VerifyIndexes(xrefStreamDict);

            var stream = new ByteSourceWrapper(xrefStream.CreateStream());
            stream.Seek(0, SeekOrigin.Begin);
            var xrefObject = new CrossReference.XrefTable();

            XrefSubsection prevPdfObject = null;
            // Steps by two over the pairs, and a trailing unpaired element is ignored. For
            // example, Index [0 3 10 2] gives a subsection for objects 0 to 2 and another for 10
            // and 11. Their five entries are read back to back from the decoded stream.
            for (int i2 = 0; i2 < goodIndexes.Length - 1; i2 += 2)
            {
                var objectFirst = (uint)goodIndexes[i2];
                var tableObject = new XrefSubsection(objectFirst);

                for (int i = 0; i < goodIndexes[i2 + 1]; ++i)
                {
                    // A zero-width type field defaults to 1, so every entry is treated as in use.
                    var f1 = ReadForXrefWidth(stream, wdata[0], 1);
                    XrefEntry entry;

                    switch (f1)
                    {
                        case 0: // free object
                            // Both fields of a free entry default to -1 when their width is zero.
                            entry = new FreeXrefEntry(ReadForXrefWidth(stream, wdata[1], -1) + this.Shift, ReadForXrefWidth(stream, wdata[2], -1));
                            break;
                        case 1: // normal object
                            entry = new InUseXrefEntry(ReadForXrefWidth(stream, wdata[1], -1) + this.Shift, ReadForXrefWidth(stream, wdata[2], 0));
                            break;
                        case 2: // object from stream
                            // Shift is not added here: by the PDF format, these fields are an
                            // object stream number and an index within it, not file offsets.
                            entry = new CompressedXrefEntry(ReadForXrefWidth(stream, wdata[1], -1), ReadForXrefWidth(stream, wdata[2], 0));
                            break;
                        default:
                            throw new Exception(StringLookup.GetMessage(-371769262 ^ -371823248));
                    }

                    // Each entry is given this reader through CreateObject before it is stored in
                    // its subsection.
                    entry.CreateObject(this);
                    tableObject.Add(entry);
                }

                if (xrefObject.GetNextLink() == null)
                {
                    xrefObject.SetNextLink(tableObject);
                }

                if (prevPdfObject != null)
                {
                    prevPdfObject.Next = tableObject;
                }

                prevPdfObject = tableObject;
            }

            xrefObject.SetStream(xrefStream);

            // The chained section is parsed with ReadXRefStream again, so a Prev from a stream is
            // always expected to point at another stream. A Prev that is not a 32-bit integer is
            // ignored.
            if (!mode && xrefStreamDict.Get(CMapOperator.Prev) != null && xrefStreamDict.Get(CMapOperator.Prev).IsInt32())
            {
                long prevOffset = xrefStreamDict.GetResolved(CMapOperator.Prev).GetInt32() + this.Shift;

                if (this.readSections.Add(prevOffset))
                {
                    this.Stream.Seek(prevOffset, SeekOrigin.Begin);
                    xrefObject.Prev = this.ReadXRefStream(false);
                }
            }

            return xrefObject;
        }

        /// <summary>
        /// Builds the value big-endian, one byte at a time. With w = 2 and bytes 0x01 0x2C, the
        /// result is (0x01 &lt;&lt; 8) + 0x2C = 300. A width of 0 reads nothing and returns defv.
        /// </summary>
        private static int ReadForXrefWidth(Stream stream, int w, int defv)
        {
            if (w == 0)
            {
                return defv;
            }

            var last = 0;

            for (int i = 0; i < w; ++i)
            {
                last <<= 8;
                last += stream.ReadByte();
            }

            return last;
        }

        /// <summary>
        /// Without Index, the single range starts at object 0 with Size entries. A non-array Index,
        /// or any element that is not a 32-bit integer, throws.
        /// </summary>
        private static int[] VerifyIndexes(DictionaryObject xrefStreamDict)
        {
            var index = xrefStreamDict.Get(CMapOperator.Index);

            if (index != null && !index.IsArray())
            {
                throw new Exception(String.Concat(StringLookup.GetMessage(1400924153 ^ 1400950325), CMapOperator.Index.Name, StringLookup.GetMessage(1622820122 ^ 1622894712)));
            }

            if (index == null)
            {
                return new int[] { 0, xrefStreamDict.GetResolved(CMapOperator.Size).GetInt32() };
            }

            if (index.IsArray())
            {
                var array = index.AsArray();
                var result = new int[array.Count];

                for (int i = 0; i < array.Count; ++i)
                {
                    var value = array.Get(i);

                    if (value.IsInt32())
                    {
                        result[i] = value.AsInteger().GetInt32();
                    }
                    else
                    {
                        throw new Exception(String.Concat(StringLookup.GetMessage(848741205 ^ 848817885), CMapOperator.Index.Name, StringLookup.GetMessage(1112706379 ^ 1112679559)));
                    }
                }

                return result;
            }

            throw new Exception(String.Concat(StringLookup.GetMessage(-607174456 ^ -607131388), CMapOperator.Index.Name, StringLookup.GetMessage(-2043075497 ^ -2043147979)));
        }

        /// <summary>
        /// node holds the subsection's first object number. The next token is the count, and then
        /// each entry takes three tokens: offset, generation and a keyword. The keyword is compared
        /// with two looked-up identifiers to pick an in-use or a free entry. For example, "0 2"
        /// reads entries for objects 0 and 1.
        /// </summary>
        private XrefSubsection ReadSubsection(PdfToken node)
        {
            var objectIdFirst = (uint)(int)node.GetValue();

            node = this.Next();

            if (node.Type != PdfToken.TokenKind.Int)
            {
                throw new Exception(String.Concat(StringLookup.GetMessage(-520181530 ^ -520125102), this.Stream.Position.ToString(), StringLookup.GetMessage(285057297 ^ 285063933)));
            }

            var objectCount = (int)node.GetValue();
            var tableObject = new XrefSubsection(objectIdFirst);

            for (var index = objectIdFirst; index < objectIdFirst + objectCount; ++index)
            {
                node = this.Next();

                if (node.Type != PdfToken.TokenKind.Int)
                {
                    throw new Exception(String.Concat(StringLookup.GetMessage(138900940 ^ 138827896), this.Stream.Position.ToString(), StringLookup.GetMessage(1626442651 ^ 1626443895)));
                }

                var objectIndex = (int)node.GetValue();

                node = this.Next();

                if (node.Type != PdfToken.TokenKind.Int)
                {
                    throw new Exception(String.Concat(StringLookup.GetMessage(-44820386 ^ -44747286), this.Stream.Position.ToString(), StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950714355)));
                }

                var objectGeneration = (int)node.GetValue();

                node = this.Next();

                if (node.Type != PdfToken.TokenKind.Identifier)
                {
                    throw new Exception(String.Concat(StringLookup.GetMessage(1473445608 ^ 1473499956), this.Stream.Position.ToString(), StringLookup.GetMessage(-1612125728 ^ -1612123636)));
                }

                var tag = (String)node.GetValue();
                XrefEntry entry;

                if (StringComparer.Ordinal.Equals(tag, StringLookup.GetMessage(-1824035525 ^ -1824111823)))
                {
                    // Offsets in a classic table are header-relative, so Shift is added for both
                    // in-use and free entries.
                    entry = new InUseXrefEntry(objectIndex + this.Shift, objectGeneration);
                }
                else if (StringComparer.Ordinal.Equals(tag, StringLookup.GetMessage(65565121 ^ 65626065)))
                {
                    entry = new FreeXrefEntry(objectIndex + this.Shift, objectGeneration);
                }
                else
                {
                    throw new Exception(String.Concat(StringLookup.GetMessage(-895765981 ^ -895836161), this.Stream.Position.ToString(), StringLookup.GetMessage(-1227216925 ^ -1227211761)));
                }

                entry.CreateObject(this);
                tableObject.Add(entry);
            }

            return tableObject;
        }

        /// <summary>
        /// Reads the dictionary that follows the trailer keyword and marks it with MarkAsStream, as
        /// is done for the stream dictionaries above.
        /// </summary>
        private DictionaryObject ReadTrailerDictionary()
        {
            var trailer = this.ReadSequence(true, 0u, 0u);
            trailer.MarkAsStream();
            return trailer;
        }
    }
}
