/*
 * Tests the serializer that writes a trailer dictionary, and everything reachable from it, as a
 * PDF file. Object graphs are built in memory, saved, and read back with Reader. Save sets up a
 * WriteContext from SaveOptions, including any encryption, and DocumentSerializer writes the
 * bytes. Open pairs a fresh ObjectCacheStore with a Reader, and each test disposes the store when
 * done. The tests check the header, the cross-reference table and its offsets, the round trip of
 * each value kind, stream filters, and encryption read back with the empty user password and then
 * re-saved plain.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ArrayTypes;
using CacheStores;
using Chunking;
using DictionaryTypes;
using Document.Names;
using Document.Strings;
using PdfIntegers;
using Filters;
using KeyModels;
using ObjectTypes;
using PdfParsing;
using PdfStreams;
using FilterNames;
using ResourceKeys;
using SaveSettings;
using Serialization;
using Tokens;
using Writing;
using PdfReferences;
using Xunit;

namespace WELRENIX.Tests.Writing
{
    public class DocumentSavingTests
    {
        private static readonly string Obj = StringLookup.GetMessage(70834);
        private static readonly string Xref = StringLookup.GetMessage(1410085979 ^ 1410146149);
        private static readonly CMapOperator Pages = CMapOperator.Get("Pages");
        private static readonly CMapOperator Contents = CMapOperator.Get("Contents");
        private static readonly CMapOperator Title = CMapOperator.Get("Title");
        /// <summary>
        /// Stored as the decoded content; the streams built from it are expected to be encoded only
        /// when written.
        /// </summary>
        private static readonly byte[] Content = Encoding.ASCII.GetBytes("BT /F1 12 Tf (Hello) Tj ET");

        /// <summary>
        /// The file reader, except that a reference reads as PdfReference.Write writes it: the
        /// number, then one hidden string (" 0 R" in the product) that the lexer takes as a keyword.
        /// </summary>
        internal class Reader : PdfCrossReferenceReader
        {
            private static readonly string Written = StringLookup.GetMessage(-342819732 ^ -342880932);

            public Reader(ICacheStore store, Stream stream) : base(store, stream)
            {
            }

            /// <summary>
            /// Looks one token past the number. If that token is the command string stored in
            /// Written, the reference is resolved at once. Otherwise the input is rewound and the
            /// base reader handles the number as it normally would.
            /// </summary>
            protected override PdfObject ReadReference(PdfToken number)
            {
                // The position is remembered so a token that does not match can be unread before
                // falling back.
                long start = InputStream.Position;
                PdfToken next = ReadToken();
                if (next != null && next.Type == PdfToken.TokenKind.Command && (string)next.Value() == Written)
                {
                    // The object number goes in the high 32 bits of the key and the low half stays
                    // zero, so object 5 gives 5 << 32 = 21474836480.
                    return ObjectReferences().Load((ulong)(int)number.Value() << 32);
                }
                InputStream.Position = start;
                return base.ReadReference(number);
            }
        }

        /// <summary>
        /// Each call makes a separate reference wrapper. Document wraps the page tree twice to
        /// check that both writes resolve to one object.
        /// </summary>
        private static PdfReference Indirect(PdfObject value) => new PdfReference(null, value);

        /// <summary>
        /// Entries are added in the order given.
        /// </summary>
        private static DictionaryObject Dictionary(params (string Key, PdfObject Value)[] entries)
        {
            var dictionary = new DictionaryObject();
            foreach (var (key, value) in entries)
            {
                dictionary.Add(CMapOperator.Get(key), value);
            }
            return dictionary;
        }

        /// <summary>
        /// The data is the decoded bytes, and each filter name is recorded with no parameters.
        /// Tests expect the file to hold the data encoded under these filters.
        /// </summary>
        private static PdfStream Stream(byte[] data, params string[] filters)
        {
            return new PdfStream(StreamFilters.ArrayCodec.ToBuffer(data), filters.Select(f => new FilterEntry(new FilterName(CMapOperator.Get(f)), null)).ToArray());
        }

        private static byte[] Bytes(ChunkedBuffer buffer) => StreamFilters.ArrayCodec.ToArray(buffer, 0L, buffer.Length);

        /// <summary>
        /// A catalog, its page tree with one page and its content stream, an Info dictionary of
        /// each kind of value, two references to the page tree and an object nothing refers to.
        /// </summary>
        private static DictionaryObject Document()
        {
            // Kids is added after the page is built, because the page refers back to this
            // dictionary as its Parent.
            var pages = Dictionary(("Type", new NameObject("Pages")), ("Count", new PdfInteger(1)));
            var page = Dictionary(("Type", new NameObject("Page")), ("Parent", Indirect(pages)),
                ("MediaBox", new WidthArray { new PdfInteger(0), new Asn1Values.RealValue(-0.25), new Asn1Values.RealValue(612.5), new PdfInteger(792) }),
                ("Contents", Indirect(Stream(Content, "FlateDecode"))));
            var pageReference = Indirect(page);
            pages.Add(CMapOperator.Kids, new WidthArray { pageReference });
            var catalog = Dictionary(("Type", new NameObject("Catalog")), ("Pages", Indirect(pages)));
            // Wrapped but never stored anywhere, so nothing reaches it and it must not be written.
            Indirect(Dictionary(("Type", new NameObject("Orphan"))));
            // Title holds parentheses and a backslash, which a literal string must escape. Id
            // holds a zero and a 255 byte, and Page reuses the page's reference.
            var info = Dictionary(("Title", new BinaryOperand(Encoding.ASCII.GetBytes("Report (1)\\"))), ("Id", new HexStringObject(new byte[] { 0, 255 })),
                ("Trapped", new BooleanObject(false)), ("Marked", new BooleanObject(true)), ("None", new NullValue()), ("Page", pageReference));
            // Five objects are reachable from here: catalog, page tree, page, content stream and
            // Info.
            return Dictionary(("Root", Indirect(catalog)), ("Info", Indirect(info)));
        }

        /// <summary>
        /// Version and encryption come from the options; the whole file is collected in memory.
        /// </summary>
        private static byte[] Save(DictionaryObject trailer, SaveOptions options)
        {
            var context = new WriteContext { Version = options.Version };
            context.SetEncryption(options.GetEncryptionInfo());
            var output = new MemoryStream();
            new DocumentSerializer(context).Write(trailer, output);
            return output.ToArray();
        }

        /// <summary>
        /// The store is returned so the caller can dispose it after it finishes with the objects
        /// read.
        /// </summary>
        private static (ObjectCacheStore Store, Reader Reader) Open(byte[] file)
        {
            var store = new ObjectCacheStore();
            return (store, new Reader(store, new MemoryStream(file)));
        }

        [Fact]
        public void SavesEveryReachableObjectWhereTheCrossReferenceTableSays()
        {
            byte[] file = Save(Document(), SaveOptions.Default);
            // Code page 28591 maps each byte to one char, so string indices equal byte offsets in
            // the file.
            string text = Encoding.GetEncoding(28591).GetString(file);

            Assert.StartsWith("%PDF-1.7\n", text);
            // startxref must end the file: its offset, then %%EOF, then one final newline.
            long start = long.Parse(Regex.Match(text, @"startxref\n(\d+)\n%%EOF\n$").Groups[1].Value);
            // Object 0 and five written objects give a section header of 0 6.
            Assert.StartsWith(Xref + "\n0 6\n", text.Substring((int)start));
            // Only entries with a ten-digit offset and generation 00000 match. Five matches means
            // exactly the five reachable objects were written, with the orphan left out.
            var offsets = Regex.Matches(text.Substring((int)start), @"(\d{10}) 00000 ").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToList();
            Assert.Equal(5, offsets.Count);
            for (int i = 0; i < offsets.Count; i++)
            {
                // Objects are numbered in table order from 1. The offset of the i-th entry must
                // land on the header of object i + 1, generation 0.
                Assert.StartsWith($"{i + 1} 0 {Obj}\n", text.Substring(offsets[i]));
            }

            var (store, reader) = Open(file);
            DictionaryObject trailer = reader.GetTrailer().GetTrailer();
            // Size counts object 0 as well as the five written objects.
            Assert.Equal(6, trailer.LookupNumber(CMapOperator.Size).ToInt32());
            // An ID array of two entries is expected, though the trailer that was saved had none.
            Assert.Equal(2, trailer.LookupArray(CMapOperator.ID).Count);
            DictionaryObject catalog = trailer.LookupDictionary(CMapOperator.Root);
            Assert.Same(CMapOperator.Get("Catalog"), catalog.LookupName(CMapOperator.Type).Symbol);
            DictionaryObject pages = catalog.LookupDictionary(Pages);
            DictionaryObject page = pages.LookupArray(CMapOperator.Kids).GetDictionary(0);
            // Both references to the page tree resolve to one object, so Same holds.
            Assert.Same(pages, page.LookupDictionary(CMapOperator.Parent));
            // Integers and reals, including the negative -0.25, read back as the values written.
            Assert.Equal(new[] { 0, -0.25, 612.5, 792 }, page.LookupArray(CMapOperator.Get("MediaBox")).Select(n => n.AsNumber().ToDouble()));
            Assert.Equal(Content, Bytes(((PdfStream)page.GetRaw(Contents).GetTarget()).GetDecodedData()));
            DictionaryObject info = trailer.LookupDictionary(CMapOperator.Info);
            Assert.Equal("Report (1)\\", info.LookupString(Title).ASCIIString);
            Assert.Equal(new byte[] { 0, 255 }, info.LookupString(CMapOperator.Get("Id")).Data);
            Assert.False(info.GetBoolean(CMapOperator.Get("Trapped")).GetValue());
            Assert.True(info.GetBoolean(CMapOperator.Get("Marked")).GetValue());
            Assert.True(info.Get(CMapOperator.Get("None")).IsNull());
            // Info's Page entry and the Kids entry resolve to the same page.
            Assert.Same(page, info.LookupDictionary(CMapOperator.Get("Page")));
            store.Dispose();
        }

        private static PdfStream Contents0(DictionaryObject trailer)
        {
            DictionaryObject page = trailer.LookupDictionary(CMapOperator.Root).LookupDictionary(Pages).LookupArray(CMapOperator.Kids).GetDictionary(0);
            return (PdfStream)page.GetRaw(Contents).GetTarget();
        }

        [Theory]
        [InlineData("")]
        [InlineData("FlateDecode")]
        [InlineData("ASCIIHexDecode FlateDecode")]
        public void AStreamIsWrittenEncodedUnderItsFiltersWithItsLength(string filters)
        {
            // RemoveEmptyEntries makes the empty case an empty array, so that stream has no
            // filters.
            string[] names = filters.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            var root = Dictionary(("Data", Indirect(Stream(Content, names))));
            byte[] file = Save(Dictionary(("Root", Indirect(root))), SaveOptions.Default);

            var (store, reader) = Open(file);
            var read = (PdfStream)reader.GetTrailer().GetTrailer().LookupDictionary(CMapOperator.Root).GetRaw(CMapOperator.Get("Data")).GetTarget();
            byte[] raw = Bytes(read.GetRawData());
            // The raw bytes, then CR LF, then endstream must appear in the file, so the stream
            // data was written exactly as read back.
            Assert.Contains(Encoding.GetEncoding(28591).GetString(raw) + "\r\nendstream", Encoding.GetEncoding(28591).GetString(file));
            // A null filter list counts as none, and names must keep the order given.
            Assert.Equal(names, (read.GetFilters() ?? new FilterEntry[0]).Select(f => f.Name.Symbol.Name));
            Assert.Equal(Content, Bytes(read.GetDecodedData()));
            if (names.Length == 0)
            {
                // With no filter, the raw data is the content itself.
                Assert.Equal(Content, raw);
            }
            store.Dispose();
        }

        // Permissions without bit 10 (bit 5 under revision 2) deny accessibility. The file read
        // back, saved again without encryption, reads plain.
        [Theory]
        [InlineData(40, false, 16, true)]
        [InlineData(128, false, 0, false)]
        [InlineData(128, true, 512, true)]
        [InlineData(256, true, -1, true)]
        public void AnEncryptedSaveReadsBackWithTheEmptyUserPassword(int bits, bool aes, int permissions, bool accessible)
        {
            // 16 is the value of bit 5 and 512 that of bit 10. In the 128-bit case, 0 clears bit
            // 10, and -1 sets every bit.
            SaveOptions options = SaveOptions.Default;
            options.SetEncryptionInfo(new EncryptionInfo("", "owner", permissions, bits, aes));
            byte[] file = Save(Document(), options);
            // Report appears only in Info's Title, so its absence shows strings are encrypted in
            // the file.
            Assert.DoesNotContain("Report", Encoding.GetEncoding(28591).GetString(file));

            var (store, reader) = Open(file);
            DictionaryObject trailer = reader.GetTrailer().GetTrailer();
            Assert.Equal(accessible, reader.Decryption().AllowsAccessibility());
            Assert.Equal("Report (1)\\", trailer.LookupDictionary(CMapOperator.Info).LookupString(Title).ASCIIString);
            Assert.Equal(Content, Bytes(Contents0(trailer).GetDecodedData()));

            // The trailer read from the encrypted file is saved again with default options, which
            // carry no encryption.
            var (plainStore, plain) = Open(Save(trailer, SaveOptions.Default));
            // A file without an Encrypt entry has no decryption context.
            Assert.Null(plain.Decryption());
            Assert.Equal("Report (1)\\", plain.GetTrailer().GetTrailer().LookupDictionary(CMapOperator.Info).LookupString(Title).ASCIIString);
            Assert.Equal(Content, Bytes(Contents0(plain.GetTrailer().GetTrailer()).GetDecodedData()));
            store.Dispose();
            plainStore.Dispose();
        }
    }
}
