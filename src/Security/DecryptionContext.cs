using System;
using System.Security.Cryptography;
using System.Text;
using Chunking;
using DecodeErrors;
using DictionaryTypes;
using Document.Names;
using PdfIntegers;
using KeyModels;
using ObjectTypes;
using StreamFilters;
using PdfReferences;

namespace Security
{
	/// <summary>
	/// The standard security handler of an encrypted file: its encryption dictionary, the file key
	/// that a password unlocks, and RC4 or AES under the key of each object. An unencrypted file
	/// has none: the parser and the streams then hold null and leave data as read.
	/// </summary>
	internal partial class DecryptionContext
	{
		private static readonly byte[] Padding =
		{
			0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
			0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A
		};

		private static readonly byte[] Salt = { 0x73, 0x41, 0x6C, 0x54 };

		private static readonly byte[] Empty = new byte[0];

		private readonly DictionaryObject dictionary;

		private readonly byte[] id;

		private readonly int revision;

		private readonly int keyLength;

		private readonly int permissions;

		private readonly bool encryptMetadata;

		/// <summary>
		/// The method (V2 for RC4, AESV2 or AESV3) of strings and of streams; null where the crypt
		/// filter is Identity or None.
		/// </summary>
		private readonly CMapOperator stringMethod;

		private readonly CMapOperator streamMethod;

		private byte[] key;

		private uint objectNumber;

		private DecryptionContext(DictionaryObject dictionary, byte[] id)
		{
			this.dictionary = dictionary;
			this.id = id;
			int version = Integer(CMapOperator.V, 0);
			revision = Integer(CMapOperator.R, 2);
			permissions = Integer(CMapOperator.P, 0);
			encryptMetadata = dictionary.GetBoolean(CMapOperator.EncryptMetadata)?.GetValue() ?? true;
			if (version < 4)
			{
				keyLength = version < 2 ? 5 : Integer(CMapOperator.Length, 40) / 8;
				stringMethod = streamMethod = CMapOperator.V2;
			}
			else
			{
				keyLength = version == 4 ? 16 : 32;
				stringMethod = Method(CMapOperator.StrF);
				streamMethod = Method(CMapOperator.StmF);
			}
		}

		/// <summary>
		/// The handler of the file with this trailer, or null when the file is not encrypted. The
		/// password may be the user password (often empty) or the owner password; any other
		/// throws.
		/// </summary>
		public static DecryptionContext Open(DictionaryObject trailer, string password)
		{
			PdfObject entry = trailer?.GetRaw(CMapOperator.Encrypt);
			if (entry == null)
			{
				return null;
			}
			DictionaryObject dictionary = entry.AsDictionary();
			if (dictionary.LookupName(CMapOperator.Filter)?.Symbol != CMapOperator.Standard)
			{
				throw new DecodeException("Unsupported security handler");
			}
			byte[] id = (trailer.LookupArray(CMapOperator.ID)?.Get(0) as PdfStrings.PdfNameObject)?.Data ?? Empty;
			DecryptionContext context = new DecryptionContext(dictionary, id);
			context.key = context.Authenticate(password ?? "");
			if (context.key == null)
			{
				throw new DecodeException("The password does not open the document");
			}
			if (entry is PdfReference reference)
			{
				context.objectNumber = (uint)(reference.GetObjectNumber() >> 32);
			}
			return context;
		}

		/// <summary>
		/// A new handler, with its encryption dictionary, for a file written with this ID: RC4 of
		/// 40 bits (revision 2) or up to 128 bits (revision 3), AES of 128 bits (AESV2) or of
		/// 256 bits (AESV3). An empty owner password takes the user password.
		/// </summary>
		public static DecryptionContext Create(string userPassword, string ownerPassword, int permissions, int keyBits, bool aes, byte[] id)
		{
			int version = aes ? (keyBits == 256 ? 5 : 4) : (keyBits == 40 ? 1 : 2);
			DictionaryObject dictionary = new DictionaryObject();
			dictionary.Add(CMapOperator.Filter, new NameObject(CMapOperator.Standard));
			dictionary.Add(CMapOperator.V, new PdfInteger(version));
			dictionary.Add(CMapOperator.R, new PdfInteger(version == 5 ? 6 : version == 4 ? 4 : version + 1));
			dictionary.Add(CMapOperator.Length, new PdfInteger(keyBits));
			// Bits 7, 8 and 13 to 32 are always set, bits 1 and 2 always clear.
			dictionary.Add(CMapOperator.P, new PdfInteger((permissions | unchecked((int)0xFFFFF0C0)) & ~3));
			if (aes)
			{
				DictionaryObject filter = new DictionaryObject();
				filter.Add(CMapOperator.CFM, new NameObject(version == 5 ? CMapOperator.AESV3 : CMapOperator.AESV2));
				filter.Add(CMapOperator.Length, new PdfInteger(keyBits / 8));
				DictionaryObject filters = new DictionaryObject();
				filters.Add(CMapOperator.StdCF, filter);
				dictionary.Add(CMapOperator.CF, filters);
				dictionary.Add(CMapOperator.StmF, new NameObject(CMapOperator.StdCF));
				dictionary.Add(CMapOperator.StrF, new NameObject(CMapOperator.StdCF));
			}
			DecryptionContext context = new DecryptionContext(dictionary, id);
			if (string.IsNullOrEmpty(ownerPassword))
			{
				ownerPassword = userPassword ?? "";
			}
			if (version == 5)
			{
				context.key = Random(32);
				byte[] user = Utf8(userPassword ?? ""), owner = Utf8(ownerPassword);
				byte[] userSalts = Random(16), ownerSalts = Random(16);
				byte[] u = Concat(context.Hash(user, Slice(userSalts, 0, 8), Empty), userSalts);
				byte[] o = Concat(context.Hash(owner, Slice(ownerSalts, 0, 8), u), ownerSalts);
				byte[] perms = Concat(BitConverter.GetBytes(context.permissions), new byte[] { 255, 255, 255, 255, (byte)'T', (byte)'a', (byte)'d', (byte)'b' }, Random(4));
				dictionary.Add(CMapOperator.O, new HexStringObject(o));
				dictionary.Add(CMapOperator.U, new HexStringObject(u));
				dictionary.Add(CMapOperator.OE, new HexStringObject(AesBlocks(context.Hash(owner, Slice(ownerSalts, 8, 8), u), new byte[16], context.key, true)));
				dictionary.Add(CMapOperator.UE, new HexStringObject(AesBlocks(context.Hash(user, Slice(userSalts, 8, 8), Empty), new byte[16], context.key, true)));
				dictionary.Add(CMapOperator.Perms, new HexStringObject(AesBlocks(context.key, new byte[16], perms, true)));
			}
			else
			{
				byte[] user = Pad(userPassword ?? "");
				byte[] ownerKey = context.OwnerKey(Pad(ownerPassword));
				dictionary.Add(CMapOperator.O, new HexStringObject(context.Rounds(ownerKey, user, true)));
				context.key = context.ComputeKey(user);
				dictionary.Add(CMapOperator.U, new HexStringObject(context.ComputeUser(context.key)));
			}
			return context;
		}

		public DictionaryObject GetDictionary() => dictionary;

		/// <summary>
		/// The number of the object whose strings are not encrypted (the encryption dictionary).
		/// </summary>
		public uint ObjectNumber() => objectNumber;

		/// <summary>
		/// Whether the permissions let assistive technology extract text and graphics: bit 10, or
		/// the copy bit 5 under revision 2, which has no bit 10.
		/// </summary>
		public bool AllowsAccessibility() => (permissions & (revision == 2 ? 16 : 512)) != 0;

		public byte[] Decrypt(byte[] data, uint objectNumber, uint generation)
		{
			return objectNumber == this.objectNumber ? data : Crypt(stringMethod, data, objectNumber, generation, false);
		}

		public byte[] Encrypt(byte[] data, uint objectNumber, uint generation) => Crypt(stringMethod, data, objectNumber, generation, true);

		/// <summary>
		/// Decrypts stream data of the given object.
		/// </summary>
		public ChunkedBuffer DecryptStream(ChunkedBuffer data, uint objectNumber, uint generation)
		{
			return ArrayCodec.ToBuffer(Crypt(streamMethod, ArrayCodec.ToArray(data, 0L, data.Length), objectNumber, generation, false));
		}

		/// <summary>
		/// Encrypts stream data of the given object.
		/// </summary>
		public ChunkedBuffer EncryptStream(ChunkedBuffer data, uint objectNumber, uint generation)
		{
			return ArrayCodec.ToBuffer(Crypt(streamMethod, ArrayCodec.ToArray(data, 0L, data.Length), objectNumber, generation, true));
		}

		private int Integer(CMapOperator name, int otherwise) => dictionary.LookupNumber(name)?.ToInt32() ?? otherwise;

		private byte[] Bytes(CMapOperator name) => dictionary.LookupString(name)?.Data ?? Empty;

		/// <summary>
		/// The method of the crypt filter that StmF or StrF names in CF; Identity, the default,
		/// and the method None leave data as it is.
		/// </summary>
		private CMapOperator Method(CMapOperator entry)
		{
			CMapOperator name = dictionary.LookupName(entry)?.Symbol ?? CMapOperator.Identity;
			CMapOperator method = name == CMapOperator.Identity ? null : dictionary.LookupDictionary(CMapOperator.CF)?.LookupDictionary(name)?.LookupName(CMapOperator.CFM)?.Symbol;
			return method == CMapOperator.None ? null : method;
		}

		/// <summary>
		/// The file key the password unlocks as user or as owner password; null when it is
		/// neither.
		/// </summary>
		private byte[] Authenticate(string password)
		{
			byte[] o = Bytes(CMapOperator.O);
			byte[] u = Bytes(CMapOperator.U);
			if (revision >= 5)
			{
				byte[] secret = Utf8(password);
				if (Same(Hash(secret, Slice(u, 32, 8), Empty), u, 32))
				{
					return AesBlocks(Hash(secret, Slice(u, 40, 8), Empty), new byte[16], Bytes(CMapOperator.UE), false);
				}
				byte[] userKey = Slice(u, 0, 48);
				if (Same(Hash(secret, Slice(o, 32, 8), userKey), o, 32))
				{
					return AesBlocks(Hash(secret, Slice(o, 40, 8), userKey), new byte[16], Bytes(CMapOperator.OE), false);
				}
				return null;
			}
			byte[] padded = Pad(password);
			byte[] fileKey = ComputeKey(padded);
			int compared = revision == 2 ? 32 : 16;
			if (Same(ComputeUser(fileKey), u, compared))
			{
				return fileKey;
			}
			// The owner password's key unlocks the padded user password held in O.
			fileKey = ComputeKey(Rounds(OwnerKey(padded), Slice(o, 0, 32), false));
			return Same(ComputeUser(fileKey), u, compared) ? fileKey : null;
		}

		/// <summary>
		/// The file key of a padded user password: MD5 of it with O, P, the first ID and, when
		/// metadata stays plain, four 255 bytes; from revision 3 hashed 50 times more.
		/// </summary>
		private byte[] ComputeKey(byte[] paddedPassword)
		{
			byte[] marker = revision >= 4 && !encryptMetadata ? new byte[] { 255, 255, 255, 255 } : Empty;
			byte[] hash = Md5(Concat(paddedPassword, Slice(Bytes(CMapOperator.O), 0, 32), BitConverter.GetBytes(permissions), id, marker));
			for (int i = 0; revision >= 3 && i < 50; i++)
			{
				hash = Md5(Slice(hash, 0, keyLength));
			}
			return Slice(hash, 0, keyLength);
		}

		/// <summary>
		/// The U value of a file key: the padding under RC4 in revision 2; later, MD5 of the
		/// padding and the first ID under 20 rounds of RC4, then 16 bytes of filler.
		/// </summary>
		private byte[] ComputeUser(byte[] fileKey)
		{
			if (revision == 2)
			{
				return Rc4(fileKey, Padding);
			}
			return Concat(Rounds(fileKey, Md5(Concat(Padding, id)), true), new byte[16]);
		}

		/// <summary>
		/// The RC4 key of a padded owner password, which encrypts the user password into O.
		/// </summary>
		private byte[] OwnerKey(byte[] paddedPassword)
		{
			byte[] hash = Md5(paddedPassword);
			for (int i = 0; revision >= 3 && i < 50; i++)
			{
				hash = Md5(hash);
			}
			return Slice(hash, 0, keyLength);
		}

		/// <summary>
		/// RC4 under the key, and from revision 3 nineteen more times under the key with each byte
		/// XORed with the round number; decrypting runs the rounds backwards.
		/// </summary>
		private byte[] Rounds(byte[] roundKey, byte[] data, bool encrypt)
		{
			int last = revision == 2 ? 0 : 19;
			for (int n = 0; n <= last; n++)
			{
				int round = encrypt ? n : last - n;
				byte[] k = new byte[roundKey.Length];
				for (int i = 0; i < k.Length; i++)
				{
					k[i] = (byte)(roundKey[i] ^ round);
				}
				data = Rc4(k, data);
			}
			return data;
		}

		/// <summary>
		/// The hash of revisions 5 and 6: SHA-256 of password, salt and user key; revision 6
		/// then runs at least 64 rounds of AES-128 and SHA-256, 384 or 512, chosen by the first
		/// 16 bytes of each round's output modulo 3, until the last byte is at most the round
		/// number less 32.
		/// </summary>
		private byte[] Hash(byte[] password, byte[] salt, byte[] userKey)
		{
			byte[] k;
			using (SHA256 sha = SHA256.Create())
			{
				k = sha.ComputeHash(Concat(password, salt, userKey));
			}
			if (revision == 5)
			{
				return k;
			}
			byte[] e = null;
			for (int round = 0; round < 64 || e[e.Length - 1] > round - 32; round++)
			{
				byte[] block = Concat(password, k, userKey);
				byte[] repeated = new byte[block.Length * 64];
				for (int i = 0; i < 64; i++)
				{
					Buffer.BlockCopy(block, 0, repeated, i * block.Length, block.Length);
				}
				e = AesBlocks(Slice(k, 0, 16), Slice(k, 16, 16), repeated, true);
				int sum = 0;
				for (int i = 0; i < 16; i++)
				{
					sum += e[i];
				}
				using (HashAlgorithm next = sum % 3 == 0 ? SHA256.Create() : sum % 3 == 1 ? (HashAlgorithm)SHA384.Create() : SHA512.Create())
				{
					k = next.ComputeHash(e);
				}
			}
			return Slice(k, 0, 32);
		}

		/// <summary>
		/// The key of one object: the file key under AESV3; otherwise MD5 of the file key, the
		/// low three bytes of the object number, the low two of the generation and, for AES,
		/// "sAlT", cut to the key length plus 5, at most 16 bytes.
		/// </summary>
		private byte[] ObjectKey(CMapOperator method, uint objectNumber, uint generation)
		{
			if (method == CMapOperator.AESV3)
			{
				return key;
			}
			byte[] number = { (byte)objectNumber, (byte)(objectNumber >> 8), (byte)(objectNumber >> 16), (byte)generation, (byte)(generation >> 8) };
			return Slice(Md5(Concat(key, number, method == CMapOperator.AESV2 ? Salt : Empty)), 0, Math.Min(keyLength + 5, 16));
		}

		/// <summary>
		/// RC4 for V2; AES in CBC mode for the others, with the 16-byte IV before the data and
		/// PKCS#5 padding.
		/// </summary>
		private byte[] Crypt(CMapOperator method, byte[] data, uint objectNumber, uint generation, bool encrypt)
		{
			if (method == null)
			{
				return data;
			}
			byte[] objectKey = ObjectKey(method, objectNumber, generation);
			if (method == CMapOperator.V2)
			{
				return Rc4(objectKey, data);
			}
			using (Aes aes = Aes.Create())
			{
				aes.Mode = CipherMode.CBC;
				aes.Padding = PaddingMode.PKCS7;
				aes.Key = objectKey;
				if (encrypt)
				{
					aes.IV = Random(16);
					using (ICryptoTransform transform = aes.CreateEncryptor())
					{
						return Concat(aes.IV, transform.TransformFinalBlock(data, 0, data.Length));
					}
				}
				if (data.Length <= 16)
				{
					return Empty;
				}
				aes.IV = Slice(data, 0, 16);
				using (ICryptoTransform transform = aes.CreateDecryptor())
				{
					return transform.TransformFinalBlock(data, 16, data.Length - 16);
				}
			}
		}

		internal static byte[] Rc4(byte[] rc4Key, byte[] data)
		{
			byte[] s = new byte[256];
			for (int i = 0; i < 256; i++)
			{
				s[i] = (byte)i;
			}
			for (int i = 0, j = 0; i < 256; i++)
			{
				j = (j + s[i] + rc4Key[i % rc4Key.Length]) & 255;
				byte t = s[i];
				s[i] = s[j];
				s[j] = t;
			}
			byte[] result = new byte[data.Length];
			for (int n = 0, i = 0, j = 0; n < data.Length; n++)
			{
				i = (i + 1) & 255;
				j = (j + s[i]) & 255;
				byte t = s[i];
				s[i] = s[j];
				s[j] = t;
				result[n] = (byte)(data[n] ^ s[(s[i] + s[j]) & 255]);
			}
			return result;
		}

		/// <summary>
		/// AES in CBC mode without padding, on whole blocks; one block under a zero IV is ECB.
		/// </summary>
		private static byte[] AesBlocks(byte[] aesKey, byte[] iv, byte[] data, bool encrypt)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Mode = CipherMode.CBC;
				aes.Padding = PaddingMode.None;
				aes.Key = aesKey;
				aes.IV = iv;
				using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
				{
					return transform.TransformFinalBlock(data, 0, data.Length);
				}
			}
		}

		/// <summary>
		/// A password of revisions 2 to 4 as 32 bytes: cut to 32, or filled up from the padding.
		/// </summary>
		private static byte[] Pad(string password)
		{
			byte[] bytes = Encoding.GetEncoding(28591).GetBytes(password);
			byte[] padded = new byte[32];
			int length = Math.Min(bytes.Length, 32);
			Buffer.BlockCopy(bytes, 0, padded, 0, length);
			Buffer.BlockCopy(Padding, 0, padded, length, 32 - length);
			return padded;
		}

		private static byte[] Utf8(string password) => Slice(Encoding.UTF8.GetBytes(password), 0, 127);

		private static bool Same(byte[] computed, byte[] stored, int count)
		{
			if (stored.Length < count)
			{
				return false;
			}
			for (int i = 0; i < count; i++)
			{
				if (computed[i] != stored[i])
				{
					return false;
				}
			}
			return true;
		}

		private static byte[] Md5(byte[] data)
		{
			using (MD5 md5 = MD5.Create())
			{
				return md5.ComputeHash(data);
			}
		}

		private static byte[] Random(int count)
		{
			byte[] bytes = new byte[count];
			using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
			{
				generator.GetBytes(bytes);
			}
			return bytes;
		}

		/// <summary>
		/// At most count bytes from offset; fewer where the data ends sooner.
		/// </summary>
		private static byte[] Slice(byte[] data, int offset, int count)
		{
			byte[] slice = new byte[Math.Max(0, Math.Min(count, data.Length - offset))];
			Buffer.BlockCopy(data, Math.Min(offset, data.Length), slice, 0, slice.Length);
			return slice;
		}

		private static byte[] Concat(params byte[][] parts)
		{
			int length = 0;
			foreach (byte[] part in parts)
			{
				length += part.Length;
			}
			byte[] result = new byte[length];
			int offset = 0;
			foreach (byte[] part in parts)
			{
				Buffer.BlockCopy(part, 0, result, offset, part.Length);
				offset += part.Length;
			}
			return result;
		}
	}
}
