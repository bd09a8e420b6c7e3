/*
 * Turns a content stream into an ItemList of operations in stream order. ReadOperations calls
 * ReadOperation until it returns null, and ReadOperation gathers operand values from an
 * ObjectDecoder until an operator keyword with a registered ContentProcessor handler ends the
 * operation. After an operation whose operator name matches a looked-up message string,
 * ReadInlineImage reads raw bytes straight from the decoder's base stream. The decoder and those
 * raw reads therefore share one stream position. Malformed input ends the read with an exception.
 */
using ContentOperations;
using App.Collections;
using OperatorDispatch;
using System;
using System.IO;

namespace ContentStreamReading {
    internal class ContentStreamReader
    {
        /// <summary>
        /// An exception from ReadOperation or ReadInlineImage propagates, and the operations
        /// gathered so far are lost with the local list.
        /// </summary>
        public static ItemList ReadOperations(Stream stream)
        {
            ItemList operations = new ItemList();
            Decoding.ObjectDecoder decoder = new Decoding.ObjectDecoder(stream);
            ContentOperation operation = ReadOperation(decoder);
            while (operation != null) {
                operations.Add(operation);
                // string.Equals here is ordinal and case-sensitive. Only on a match does raw
                // reading begin, at the position just after the operator token.
                if (string.Equals(operation.GetOperatorName(), ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043070395)))
                    ReadInlineImage(decoder, operations);
                operation = ReadOperation(decoder);
            }
            return operations;
        }

        /// <summary>
        /// Collects bytes up to a confirmed 69, 73 pair, then appends a data operation followed by
        /// the operation parsed after that pair.
        /// </summary>
        private static void ReadInlineImage(
            Decoding.ObjectDecoder decoder,
            ItemList operations)
        {
            MemoryStream memoryStream = new MemoryStream();
            try {
                int current = decoder.BaseStream().ReadByte();
                // Skips at most one byte that WhitespaceTable marks, so a second such byte becomes
                // part of the data.
                if (ContentLexing.ObjectReaderBase.WhitespaceTable[current])
                    current = decoder.BaseStream().ReadByte();
                // If the stream ends before a confirmed pair, the method returns without adding
                // anything and the collected bytes are dropped.
                while (current != -1) {
                    if (current == 69) {
                        // Records the offset just past the 69, so a false match can rewind to it.
                        long position = decoder.BaseStream().Position;
                        int next = decoder.BaseStream().ReadByte();
                        if (next == 73) {
                            try {
                                // Confirms the pair by parsing the next operation from the same
                                // stream. Any exception in this try block, including one from that
                                // parse or from indexing empty data, is handled as a false match.
                                ContentOperation following = ReadOperation(decoder);
                                memoryStream.Flush();
                                byte[] data = memoryStream.ToArray();
                                int length = data.Length;
                                // Removes one trailing 13 or 10, or a trailing pair 13 then 10.
                                // For example, [5,6,13,10] keeps length 2 and [5,6,10] also keeps
                                // length 2.
                                if (data[data.Length - 1] == 13)
                                    --length;
                                else if (data[data.Length - 1] == 10) {
                                    if (data[data.Length - 2] == 13)
                                        length -= 2;
                                    else
                                        --length;
                                }
                                if (length != data.Length)
                                    Array.Resize(ref data, length);

                                ContentOperation imageData = new ContentOperation(ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1299057183));
                                imageData.GetOperands().Add(new Document.Strings.BinaryOperand(data));
                                // The data operation is added before the following operation, so
                                // list order matches stream order.
                                operations.Add(imageData);
                                if (following != null)
                                    operations.Add(following);
                                return;
                            } catch (Exception) {
                                // On a false match the 69 is kept as data and scanning resumes
                                // just after it, so the 73 and the bytes after it are examined
                                // again.
                                memoryStream.WriteByte((byte)current);
                                decoder.BaseStream().Seek(position, SeekOrigin.Begin);
                                current = decoder.BaseStream().ReadByte();
                                continue;
                            }
                        } else {
                            memoryStream.WriteByte((byte)current);
                            memoryStream.WriteByte((byte)next);
                            current = decoder.BaseStream().ReadByte();
                        }
                    } else {
                        memoryStream.WriteByte((byte)current);
                        current = decoder.BaseStream().ReadByte();
                    }
                }
            } finally {
                if (memoryStream != null)
                    ((IDisposable)memoryStream).Dispose();
            }
        }

        /// <summary>
        /// Returns null when input ends before any token, or when it ends after nothing but
        /// comments. Returns the operation once a keyword closes it.
        /// </summary>
        private static ContentOperation ReadOperation(Decoding.ObjectDecoder decoder)
        {
            ContentOperation operation = new ContentOperation();
            Tokens.PdfToken token = decoder.NextToken();
            if (token == null)
                return null;
            while (true) {
                // A null token reaches this point only when input ended after operands were
                // gathered, so operands without a closing operator throw.
                if (token == null)
                    throw new Exception(ResourceKeys.StringLookup.GetMessage(189981970 << 2 ^ 759887186));
                switch (token.Type) {
                    case Tokens.PdfToken.TokenKind.Keyword:
                        string keyword = (string)token.GetValue();
                        // Unknown operators and a stray dictionary end stop the whole read with an
                        // exception instead of being skipped; a dictionary start is read as a value.
                        if (!ContentProcessor.HasHandler(keyword))
                            throw new Exception(ResourceKeys.StringLookup.GetMessage(-1562532477 ^ -1562590055));
                        operation.SetOperatorName(keyword);
                        return operation;
                    // Array start and end tokens leave the switch and are read by ReadValue like
                    // any other value token.
                    case Tokens.PdfToken.TokenKind.StartDictionary:
                        break;
                    case Tokens.PdfToken.TokenKind.EndDictionary:
                        throw new Exception(ResourceKeys.StringLookup.GetMessage(-1824035525 ^ -1824125919));
                    case Tokens.PdfToken.TokenKind.StartArray:
                        break;
                    case Tokens.PdfToken.TokenKind.EndArray:
                        break;
                }
                ObjectTypes.PdfObject value = decoder.ReadValue(token, 0U, 0U, true);
                // Comment values are dropped and never become operands.
                if (value.IsComment()) {
                    token = decoder.NextToken();
                    if (token == null) {
                        if (operation.GetOperands().Count == 0)
                            return null;
                        continue;
                    }
                } else {
                    operation.AddOperand(value);
                    token = decoder.NextToken();
                }
            }
        }
    }
}
