/*
 * Tests DecryptionContext, the standard security handler. It opens Encrypt dictionaries for RC4 at
 * 40 and 128 bits and AES at 128 and 256 bits with the user or owner password, and refuses any
 * other password. Further tests cover the accessibility permission, RC4 itself, and handlers
 * created for writing. The last test rederives an object key with MD5 and decrypts with it
 * independently. Parse and Trailer build a trailer from text with the same ID twice, and Hex turns
 * hex digits into bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Decoding;
using DecodeErrors;
using DictionaryTypes;
using Security;
using Xunit;

namespace WELRENIX.Tests.Writing
{
    public class SecurityHandlerTests
    {
        // Encryption dictionaries, IDs and the Title string of object 2 ("Hello, world") of files
        // that qpdf 11.3 encrypted with an empty user password and the owner password "owner".
        private const string Rc4Bits40 = "/Filter /Standard /Length 40 /O <c92422687facee686e373f10b5c7d04738053152f7e2ee30e11c69ec442576ab> /P -4 /R 2 /U <ac040a2978b7c85f8fe80d88b24ca08c107362d17be737fbcac6b20d7ef3459e> /V 1";
        private const string Rc4Bits128 = "/Filter /Standard /Length 128 /O <566fa873ee33c797cd3b904fdadf814afa34df9a38f6ed41b984e2c6da2aa6f5> /P -4 /R 3 /U <2c1687a9517cff099bec62b8a7eddb760122456a91bae5134273a6db134c87c4> /V 2";
        private const string AesV2 = "/CF << /StdCF << /AuthEvent /DocOpen /CFM /AESV2 /Length 16 >> >> /Filter /Standard /Length 128 /O <566fa873ee33c797cd3b904fdadf814afa34df9a38f6ed41b984e2c6da2aa6f5> /P -4 /R 4 /StmF /StdCF /StrF /StdCF /U <2c1687a9517cff099bec62b8a7eddb760122456a91bae5134273a6db134c87c4> /V 4";
        private const string AesV3 = "/CF << /StdCF << /AuthEvent /DocOpen /CFM /AESV3 /Length 32 >> >> /Filter /Standard /Length 256 /O <09da3068eca4c45cacff5b13473eefcc0ac6de096423c28c2c88f9133dcc8579ed9aabbc4d1f935cac0273bf2e9e009e> /OE <c9c728bcd4b858a2090ac65017ca555a5cc3f92e854d7528fd7b6a0edf52fe8f> /P -4 /Perms <a727aa8879b8a168cfcc8bc1bd8c3478> /R 6 /StmF /StdCF /StrF /StdCF /U <f958c8b6a6dcbbd1d2882dfd6c2eb11fe25fd88ba1cc74b41610ffcf331b7e53ce7bdc74fe87a3e4c06c06219b6b563c> /UE <194594a489d7b2ae5451a579b045ac73ace51642541c32a0cb48e2d7d3716042> /V 5";
        /// <summary>
        /// Thirty-two hex digits, giving a 16-byte ID.
        /// </summary>
        private const string Id = "0123456789abcdef0123456789abcdef";

        private static DictionaryObject Parse(string text)
        {
            // Reads the whole text as one dictionary.
            var decoder = new ObjectDecoder(new MemoryStream(Encoding.ASCII.GetBytes(text)));
            return decoder.ReadSequence(true, 0u, 0u);
        }

        /// <summary>
        /// The same value fills both ID entries, so whichever one key derivation uses, it is this
        /// ID.
        /// </summary>
        private static DictionaryObject Trailer(string encryption) => Parse($"<< /Encrypt << {encryption} >> /ID [<{Id}> <{Id}>] >>");

        /// <summary>
        /// Two hex digits per byte; an odd trailing digit would be dropped.
        /// </summary>
        private static byte[] Hex(string hex) => Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();

        [Theory]
        [InlineData(Rc4Bits40, "7929b0faef15155a29f97cb9", "")]
        [InlineData(Rc4Bits40, "7929b0faef15155a29f97cb9", "owner")]
        [InlineData(Rc4Bits128, "7d8cbb72a2674a55812d68ac", "")]
        [InlineData(Rc4Bits128, "7d8cbb72a2674a55812d68ac", "owner")]
        [InlineData(AesV2, "e474a7fc48954a5a366a47888175a62ae6df14209ee6060d7987325bb00dc3eb", "")]
        [InlineData(AesV2, "e474a7fc48954a5a366a47888175a62ae6df14209ee6060d7987325bb00dc3eb", "owner")]
        [InlineData(AesV3, "1fc699feb6f58eb968f7f777a2ba168bf4247dca87f21c8d2cf34416002d66f1", "")]
        [InlineData(AesV3, "1fc699feb6f58eb968f7f777a2ba168bf4247dca87f21c8d2cf34416002d66f1", "owner")]
        public void UserAndOwnerPasswordsUnlockTheKeyOfEachCipher(string encryption, string title, string password)
        {
            // Either password must unlock the same file key, so the Title of object 2, generation
            // 0, decrypts to the same text.
            DecryptionContext context = DecryptionContext.Open(Trailer(encryption), password);

            Assert.Equal("Hello, world", Encoding.ASCII.GetString(context.Decrypt(Hex(title), 2u, 0u)));
        }

        [Theory]
        [InlineData(Rc4Bits40)]
        [InlineData(AesV3)]
        public void AnyOtherPasswordIsRefused(string encryption)
        {
            // A password matching neither the user nor the owner entry fails when opening, not
            // later when decrypting.
            Assert.Throws<DecodeException>(() => DecryptionContext.Open(Trailer(encryption), "wrong"));
        }

        [Fact]
        public void AFileWithoutEncryptionHasNoHandler()
        {
            // Without an Encrypt entry, Open returns null instead of throwing.
            Assert.Null(DecryptionContext.Open(Parse($"<< /ID [<{Id}> <{Id}>] >>"), ""));
        }

        // The qpdf files: all permissions; R 3 without bit 10 (--accessibility=n); R 2 without
        // bit 5 (--extract=n), which is what grants accessibility there.
        [Theory]
        [InlineData(Rc4Bits128, true)]
        [InlineData("/Filter /Standard /Length 128 /O <566fa873ee33c797cd3b904fdadf814afa34df9a38f6ed41b984e2c6da2aa6f5> /P -516 /R 3 /U <d35fbf299e4824e54ebc29f37960b48b0122456a91bae5134273a6db134c87c4> /V 2", false)]
        [InlineData(Rc4Bits40, true)]
        [InlineData("/Filter /Standard /Length 40 /O <c92422687facee686e373f10b5c7d04738053152f7e2ee30e11c69ec442576ab> /P -20 /R 2 /U <56e98016c1b88d44107a90f4a964f948e7f3a107276c284f41cab84e4630fd4b> /V 1", false)]
        public void AccessibilityFollowsThePermissionBits(string encryption, bool allowed)
        {
            // -516 is -4 with 512, bit 10, cleared. Under R 2, -20 is -4 with 16, bit 5, cleared.
            // Each case removes exactly the bit checked for its revision.
            Assert.Equal(allowed, DecryptionContext.Open(Trailer(encryption), "").AllowsAccessibility());
        }

        [Theory]
        [InlineData("Key", "Plaintext", "BBF316E8D940AF0AD3")]
        [InlineData("Secret", "Attack at dawn", "459448701A190F4FA514250A38D4")]
        public void Rc4MatchesItsPublishedVectors(string key, string plain, string cipher)
        {
            // The result must equal the expected cipher bytes for this key and text.
            Assert.Equal(Hex(cipher), DecryptionContext.Rc4(Encoding.ASCII.GetBytes(key), Encoding.ASCII.GetBytes(plain)));
        }

        // A handler made for writing: its dictionary opens again with either password.
        [Theory]
        [InlineData(40, false)]
        [InlineData(128, false)]
        [InlineData(128, true)]
        [InlineData(256, true)]
        public void ANewHandlerEncryptsWhatItsDictionaryDecrypts(int bits, bool aes)
        {
            byte[] id = Hex(Id);
            // User password empty, owner password secret, and permissions -1 with every bit set.
            DecryptionContext written = DecryptionContext.Create("", "secret", -1, bits, aes, id);
            DictionaryObject trailer = Parse($"<< /ID [<{Id}> <{Id}>] >>");
            trailer.Add(KeyModels.CMapOperator.Encrypt, written.GetDictionary());
            byte[] plain = Encoding.ASCII.GetBytes("Hello, world");
            // Encrypted as object 5, generation 0; decryption must use the same numbers to get the
            // same key.
            byte[] cipher = written.Encrypt(plain, 5u, 0u);

            Assert.Equal(plain, DecryptionContext.Open(trailer, "").Decrypt(cipher, 5u, 0u));
            Assert.Equal(plain, DecryptionContext.Open(trailer, "secret").Decrypt(cipher, 5u, 0u));
            Assert.Throws<DecodeException>(() => DecryptionContext.Open(trailer, "other"));
        }

        // The empty user password padded, as the PDF algorithms define it.
        private static readonly byte[] Padding = Hex("28BF4E5E4E758A4164004E56FFFA01082E2E00B6D0683E802F0CA9FE6453697A");

        // File key: MD5 of the padded password, O, P and the first ID, hashed 50 times more;
        // object key: MD5 of the file key, 3 bytes of number, 2 of generation and, for AES, "sAlT".
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ObjectKeysFollowTheMd5Algorithms(bool aes)
        {
            // 128 bits in both cases, so the RC4 and AES object keys come from the same file key.
            DecryptionContext context = DecryptionContext.Create("", "secret", -1, 128, aes, Hex(Id));
            byte[] o = context.GetDictionary().LookupString(KeyModels.CMapOperator.O).Data;
            int p = context.GetDictionary().LookupNumber(KeyModels.CMapOperator.P).ToInt32();
            byte[] plain = Encoding.ASCII.GetBytes("Hello, world");
            // Object 0x010203 with generation 4 makes byte order visible. The key takes the low
            // byte first: 03 02 01, then 04 00.
            byte[] cipher = context.Encrypt(plain, 0x010203u, 4u);
            using (var md5 = MD5.Create())
            {
                // BitConverter gives P's four bytes in the host's order, low byte first on
                // little-endian machines. The first ID follows.
                byte[] key = md5.ComputeHash(Padding.Concat(o).Concat(BitConverter.GetBytes(p)).Concat(Hex(Id)).ToArray());
                // Fifty further MD5 rounds, each over the previous 16-byte hash.
                for (int i = 0; i < 50; i++)
                {
                    key = md5.ComputeHash(key);
                }
                // Only the AES key adds the four salt bytes after number and generation.
                byte[] salt = aes ? Encoding.ASCII.GetBytes("sAlT") : new byte[0];
                byte[] objectKey = md5.ComputeHash(key.Concat(new byte[] { 3, 2, 1, 4, 0 }).Concat(salt).ToArray());
                if (!aes)
                {
                    // RC4 with the same key undoes the encryption, so this recovers the text.
                    Assert.Equal(plain, DecryptionContext.Rc4(objectKey, cipher));
                    return;
                }
                using (var cbc = Aes.Create())
                {
                    cbc.Key = objectKey;
                    // The first 16 bytes of AES output are the IV. The rest is CBC ciphertext,
                    // whose padding TransformFinalBlock removes under the default PKCS7 mode.
                    cbc.IV = cipher.Take(16).ToArray();
                    Assert.Equal(plain, cbc.CreateDecryptor().TransformFinalBlock(cipher, 16, cipher.Length - 16));
                }
            }
        }
    }
}
