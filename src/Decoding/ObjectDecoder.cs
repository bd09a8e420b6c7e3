/*
 * Parses serialized PDF object syntax from a seekable stream into object model values. It resolves
 * indirect references through an attached cache store and decrypts strings when a decryption
 * context is set. ReadTaggedValue reads a whole numbered object: two integers and a keyword, then
 * a value through ReadValue, which dispatches on token kind and recurses into ReadSequence for
 * dictionaries and ReadValueList for arrays. Integer tokens go through ReadReference, which looks
 * ahead and rewinds the stream when the following tokens do not form a reference. The object and
 * generation numbers read at the top are passed down every recursive call, so nested strings are
 * decrypted with the owning object's numbers.
 */
using System;
using System.Globalization;
using System.IO;
using ArrayTypes;
using ContentLexing;
using DecodeErrors;
using Document.Names;
using Document.Strings;
using Security;
using Tokens;
using IntegerObject = PdfIntegers.PdfInteger;
using CharacterCodes;
using CacheStores;
using Chunking;
using Asn1Values;
using PdfStreams;
using ObjectTypes;
using DictionaryTypes;
using KeyModels;
using ResourceKeys;

namespace Decoding {

    internal class ObjectDecoder : ObjectReaderBase
    {
        /// <summary>
        /// Cache keyed by object number in the high 32 bits and generation in the low 32;
        /// ReadReference throws if it is still null when a reference is met.
        /// </summary>
        private ICacheStore FObjectReferences;

        /// <summary>
        /// When non-null, literal strings and, unless suppressed, hex strings are decrypted with
        /// the owning object's numbers, and stream objects are built with it.
        /// </summary>
        private DecryptionContext FDecryption;

        internal ObjectDecoder(Stream input) : base(input)
        {
        }

        internal ICacheStore ObjectReferences()
        {
            return FObjectReferences;
        }

        internal void ObjectReferences(ICacheStore value)
        {
            FObjectReferences = value;
        }

        public DecryptionContext Decryption()
        {
            return FDecryption;
        }

        public void Decryption(DecryptionContext value)
        {
            FDecryption = value;
        }

        /// <summary>
        /// Reads key/value pairs until the end-of-dictionary token. expectOpen is false when the
        /// caller has already consumed the opening token, as ReadValue does. Comment tokens before
        /// a key are skipped, and any other non-name token in key position throws with the stream
        /// position. Handling of duplicate keys is left to DictionaryObject.Add.
        /// </summary>
        public virtual DictionaryObject ReadSequence(bool expectOpen, uint objectNumber, uint generation)
        {
            PdfToken token;
            DictionaryObject result;

            if (expectOpen)
            {
                token = ReadToken();

                if (token.Type != PdfToken.TokenKind.StartDictionary)
                {
                    string message = StringLookup.GetMessage(70486);
                    long position = InputStream.Position;
                    throw new DecodeException(string.Concat(message, position.ToString(), StringLookup.GetMessage(7148)));
                }
            }

            result = new DictionaryObject();

            while (true)
            {
                token = ReadToken();

                while (token.Type == PdfToken.TokenKind.Comment)
                    token = ReadToken();

                if (token.Type == PdfToken.TokenKind.EndDictionary)
                    break;

                if (token.Type != PdfToken.TokenKind.Name)
                    throw new DecodeException(string.Format(CultureInfo.InvariantCulture, StringLookup.GetMessage(70544), InputStream.Position));

                CMapOperator key = CMapOperator.FromBytes((byte[])token.Value());

                // This flag only controls hex-string decryption for this one value; literal
                // strings are decrypted whenever a context exists, regardless of it.
                bool decryptStrings = Decryption() != null
                    && objectNumber == Decryption().ObjectNumber()
                    && generation == Decryption().ObjectNumber()
                    && key.Name == StringLookup.GetMessage(7208);

                PdfObject value = ReadValue(null, objectNumber, generation, decryptStrings);

                // Comments between a key and its value are discarded by reading again, so the
                // stored value is the first non-comment one.
                while (value.IsComment())
                {
                    value = ReadValue(null, objectNumber, generation, decryptStrings);
                }

                result.Add(key, value);
            }

            return result;
        }

        /// <summary>
        /// Converts one token to an object, reading a fresh token when none is given; null is
        /// returned only when no token is available. Nested arrays and dictionaries recurse with
        /// the same object and generation numbers. Comment tokens come back as StringValue so that
        /// callers can skip them; an unknown kind throws.
        /// </summary>
        public virtual PdfObject ReadValue(PdfToken token, uint objectNumber, uint generation, bool decryptHex = true)
        {
            if (token == null)
            {
                token = GetToken();
            }

            if (token == null)
                return null;

            switch (token.Type)
            {
                case PdfToken.TokenKind.Integer:

                    // An integer may be the start of an indirect reference, so the reference
                    // reader decides and falls back to a plain integer.
                    return ReadReference(token);

                case PdfToken.TokenKind.Real:

                    return new RealValue((double)token.Value());

                case PdfToken.TokenKind.Name:

                    return new NameObject(CMapOperator.FromBytes((byte[])token.Value()));

                case PdfToken.TokenKind.LiteralString:

                    if (Decryption() != null)
                    {
                        return new BinaryOperand(Decryption().Decrypt((byte[])token.Value(), objectNumber, generation));
                    }
                    else
                    {
                        return new BinaryOperand((byte[])token.Value());
                    }

                case PdfToken.TokenKind.HexadecimalString:

                    // decryptHex lets ReadSequence leave a hex string as raw bytes for a selected
                    // key.
                    if (Decryption() != null && decryptHex)
                    {
                        return new HexStringObject(Decryption().Decrypt((byte[])token.Value(), objectNumber, generation));
                    }
                    else
                    {
                        return new HexStringObject((byte[])token.Value());
                    }

                case PdfToken.TokenKind.StartArray:

                    return ReadValueList(objectNumber, generation);

                case PdfToken.TokenKind.StartDictionary:

                    return ReadSequence(false, objectNumber, generation);

                case PdfToken.TokenKind.Boolean:

                    return new BooleanObject((bool)token.Value());

                case PdfToken.TokenKind.Null:

                    return new NullValue();

                case PdfToken.TokenKind.Comment:

                    return new StringValue((string)token.Value());
            }
            throw new DecodeException(string.Format(CultureInfo.InvariantCulture, StringLookup.GetMessage(70600), InputStream.Position));
        }

        /// <summary>
        /// Collects values until the end-of-array token, with hex decryption enabled for each item.
        /// Comment tokens inside the array are not filtered here and are added in their StringValue
        /// form.
        /// </summary>
        protected virtual WidthArray ReadValueList(uint objectNumber, uint generation)
        {
            var list = new WidthArray();

            while (true)
            {
                var token = GetToken();

                if (token.Type == PdfToken.TokenKind.EndArray)
                    break;

                PdfObject item = ReadValue(token, objectNumber, generation, true);

                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Looks ahead for the pattern integer, integer, keyword. On any mismatch the stream is
        /// rewound to just after the first integer, so the lookahead tokens are read again by the
        /// caller. For example, in an array holding 5 7 9, reading 5 sees 7 and then 9, which is
        /// not a command, so it rewinds and returns 5; the next read yields 7.
        /// </summary>
        protected virtual PdfObject ReadReference(PdfToken number)
        {
            long start = InputStream.Position;
            PdfToken generation = ReadToken();

            if (generation == null || generation.Type != PdfToken.TokenKind.Integer)
            {
                InputStream.Position = start;
                return new IntegerObject((int)number.Value());
            }

            PdfToken keyword = ReadToken();

            if (keyword == null || keyword.Type != PdfToken.TokenKind.Command || (string)keyword.Value() != StringLookup.GetMessage(54752))
            {
                InputStream.Position = start;
                return new IntegerObject((int)number.Value());
            }

            if (ObjectReferences() == null)
                throw new DecodeException(StringLookup.GetMessage(70648));

            // Packs the pair into one key: object 12 with generation 3 gives 12 << 32 =
            // 51539607552, plus 3 = 51539607555.
            ulong key = (ulong)(int)number.Value() << 32;
            key += (uint)(int)generation.Value();
            return ObjectReferences().Load(key);
        }

        /// <summary>
        /// Reads one complete numbered object: object number, generation and an opening keyword. It
        /// then reads either an immediate closing command, which yields NullValue, or a value
        /// followed by a command that selects between returning the value and reading stream data
        /// after it.
        /// </summary>
        public virtual PdfObject ReadTaggedValue()
        {
            PdfToken token = GetToken();

            if (token.Type != PdfToken.TokenKind.Integer)
                throw new DecodeException(string.Format(CultureInfo.InvariantCulture, StringLookup.GetMessage(70786), InputStream.Position));

            uint objectNumber = (uint)(int)token.Value();
            token = GetToken();

            if (token.Type != PdfToken.TokenKind.Integer)
                throw new DecodeException(string.Format(CultureInfo.InvariantCulture, StringLookup.GetMessage(70786), InputStream.Position));

            uint generation = (uint)(int)token.Value();
            token = GetToken();

            PdfObject value;
            long position;

            if (token.Type != PdfToken.TokenKind.Command || (string)token.Value() != StringLookup.GetMessage(70834))
            {
                string message = StringLookup.GetMessage(70844);
                position = InputStream.Position;
                throw new Exception(string.Concat(message, position.ToString(), StringLookup.GetMessage(7148)));
            }

            token = GetToken();

            // An object that closes right after its opening keyword has no body, so it becomes a
            // null value instead of being read through ReadValue.
            if (token != null && token.Type == PdfToken.TokenKind.Command && string.Equals(StringLookup.GetMessage(70896), (string)token.Value(), StringComparison.Ordinal))
            {
                return new NullValue();
            }

            value = ReadValue(token, objectNumber, generation, true);

            while (value.IsComment())
            {
                value = ReadValue(null, objectNumber, generation, true);
            }

            // The command after the value decides the object's form: one keyword introduces stream
            // data, another ends a plain value, and anything else throws.
            token = GetToken();

            if (token.Type != PdfToken.TokenKind.Command)
            {
                string message = StringLookup.GetMessage(70912);
                position = InputStream.Position;
                throw new DecodeException(string.Concat(message, position.ToString(), StringLookup.GetMessage(7148)));
            }

            if ((string)token.Value() == StringLookup.GetMessage(70952))
            {
                // Stream data must follow a dictionary, whose Length entry gives the byte count.
                if (!value.IsDictionary())
                    throw new DecodeException(StringLookup.GetMessage(70968));

                DictionaryObject dictionary = (DictionaryObject)value;
                long streamStart = InputStream.Position;
                IntegerObject length = dictionary.GetInteger(CMapOperator.Length);

                if (length == null)
                    throw new DecodeException(StringLookup.GetMessage(71036));

                InputStream.Position = streamStart;

                // Stream data begins after an end-of-line marker. A carriage return (13) may
                // precede the required line feed (10), so CR LF and a bare LF are accepted, while
                // a lone CR throws.
                int next = InputStream.ReadByte();

                if (next == 13)
                {
                    next = InputStream.ReadByte();
                }

                if (next != 10)
                {
                    string message = StringLookup.GetMessage(71104);
                    position = InputStream.Position;
                    throw new DecodeException(string.Concat(message, position.ToString(), StringLookup.GetMessage(7148)));
                }

                int streamLength = length.GetIntValue();

                // Rejects a negative length or one that runs past the end of the input; for
                // example, with 100 bytes left, a Length of 120 throws.
                if (streamLength < 0 || streamLength > InputStream.Length - InputStream.Position)
                    throw new DecodeException(StringLookup.GetMessage(71036));

                // Reads streamLength bytes starting at the current position, just past the line
                // feed, and pairs them with the dictionary and the current decryption context.
                ChunkedBuffer buffer = new ChunkedBuffer(streamLength);
                buffer.ReadFrom(InputStream, 0L, streamLength);
                PdfStream stream = new PdfStream(dictionary, buffer, Decryption());
                return stream;
            }

            if ((string)token.Value() == StringLookup.GetMessage(70896))
            {
                return value;
            }

            string endMessage = StringLookup.GetMessage(71148);
            position = InputStream.Position;
            throw new DecodeException(string.Concat(endMessage, position.ToString(), StringLookup.GetMessage(7148)));
        }

        /// <summary>
        /// Sets the shared input position from which the next token read by any method here begins.
        /// </summary>
        public void SeekTo(long position)
        {
            InputStream.Position = position;
        }
    }
}
