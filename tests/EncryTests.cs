/*
 * Exercises OpenEncryClass end to end: AES in ECB and CBC, SHA-1 and MD5 digests, Base64
 * conversion, and RSA over text, buffers and files. Each call takes a byte buffer as a reference
 * to its first byte. Each buffer a call returns is an unmanaged block, so it goes through Take
 * once, which copies it out and then frees it with ReleaseBuf. The RSA theory runs once with no
 * private-key password and once with one, and writes its key and cipher files into a fresh temp
 * folder.
 */
namespace CalneDor.Tests
{
	using System;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Text;
	using Xunit;

	public unsafe class EncryTests : RegisteredTests
	{
		/// <summary>
		/// Both are 16 ASCII bytes because the AES calls read exactly 16 bytes from the referenced
		/// first byte, for the key and for the IV, which makes this AES-128.
		/// </summary>
		private static readonly byte[] key = Encoding.ASCII.GetBytes("0123456789abcdef");
		private static readonly byte[] iv = Encoding.ASCII.GetBytes("fedcba9876543210");
		private readonly OpenEncryClass encry;

		public EncryTests()
		{
			encry = new OpenEncryClass();
		}

		private byte[] Take(nint buffer, uint length)
		{
			var data = new byte[length];
			Marshal.Copy(buffer, data, 0, (int)length);
			// The copy above has to come first, because the block is freed here. ReleaseBuf takes
			// the block by reference to its first byte, so the pointer is dereferenced as a byte
			// reference.
			encry.ReleaseBuf(ref *(byte*)buffer);
			return data;
		}

		[Fact]
		public void AesRoundTripsInEcbAndCbc()
		{
			byte[] plain = Encoding.UTF8.GetBytes("AES round trip, more than one block");
			byte[] ecb = Take(encry.AesEcbEnc(ref plain[0], (uint)plain.Length, ref key[0], out uint length), length);
			// The text is 35 bytes, and PKCS7 padding fills it up to the next multiple of 16, so
			// the ciphertext is three blocks: 35 + 13 = 48.
			Assert.Equal(48, ecb.Length);
			Assert.Equal(plain, Take(encry.AesEcbDes(ref ecb[0], (uint)ecb.Length, ref key[0], out length), length));

			byte[] cbc = Take(encry.AesCbcEnc(ref plain[0], (uint)plain.Length, ref key[0], ref iv[0], out length), length);
			// CBC chains each block through the IV and the block before it, so under the same key
			// its ciphertext must differ from ECB's.
			Assert.NotEqual(ecb, cbc);
			Assert.Equal(plain, Take(encry.AesCbcDes(ref cbc[0], (uint)cbc.Length, ref key[0], ref iv[0], out length), length));

			byte[] wrongKey = Encoding.ASCII.GetBytes("0123456789abcdeX");
			// This relies on the wrong key leaving invalid PKCS7 padding in the last decrypted
			// block, which makes the decryptor throw.
			Assert.ThrowsAny<Exception>(() => encry.AesEcbDes(ref ecb[0], (uint)ecb.Length, ref wrongKey[0], out length));
		}

		[Fact]
		public void HashesFilesAndBuffersAndConvertsBase64()
		{
			byte[] abc = Encoding.ASCII.GetBytes("abc");
			string path = Path.GetTempFileName();
			File.WriteAllBytes(path, abc);
			// These are the well-known SHA-1 and MD5 digests of "abc". The buffer and file
			// variants must give the same lowercase hex.
			Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", encry.StringSha1(ref abc[0], 3));
			Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", encry.FileSha1(path));
			Assert.Equal("900150983cd24fb0d6963f7d28e17f72", encry.StringMD5(ref abc[0], 3));
			var digest = new byte[16];
			// FileMD5 writes the 16 raw digest bytes starting at the referenced byte, so the
			// target needs room for 16. FileMD5String gives the same bytes in Base64 rather than
			// hex.
			encry.FileMD5(path, ref digest[0]);
			Assert.Equal("kAFQmDzST7DWlj99KOF/cg==", Convert.ToBase64String(digest));
			Assert.Equal("kAFQmDzST7DWlj99KOF/cg==", encry.FileMD5String(path));
			Assert.ThrowsAny<Exception>(() => encry.FileSha1(path + ".missing"));

			// Three bytes encode to exactly four Base64 characters, so no padding is needed.
			Assert.Equal("YWJj", encry.TransToString(ref abc[0], 3));
			ushort length = 0;
			// The decoded length comes back through the ref ushort, and the returned unmanaged
			// buffer is freed by Take.
			nint decoded = encry.TransToByte("YWJj", ref length);
			Assert.Equal(3, length);
			Assert.Equal(abc, Take(decoded, length));
			Assert.ThrowsAny<Exception>(() => encry.TransToByte("not base64!", ref length));
		}

		[Theory]
		[InlineData("")]
		[InlineData("secret")]
		public void RsaEncryptsTextBuffersAndFiles(string password)
		{
			// The key length is given in bytes and multiplied by 8, so 128 gives a 1024-bit key.
			// With a password, the private key comes back as Base64 of salt, IV and AES
			// ciphertext; without one it comes back as plain XML.
			string publicKey = encry.CreateRsaKey(128, password, out string privateKey);
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			string keyFile = Path.Combine(folder, "public.key"), privateFile = Path.Combine(folder, "private.key");
			bool changed = false;
			// The public key is accepted only if it loads as a public-only key, and it is then
			// written to keyFile for the file-based encryption below.
			encry.ChangeRsaPubKey(publicKey, keyFile, ref changed);
			Assert.True(changed);
			File.WriteAllText(privateFile, privateKey);

			// In UTF-8 this is 207 bytes (é takes two), which is more than one OAEP block of 128 -
			// 42 = 86 bytes. It is therefore encrypted as three RSA blocks of 128 bytes, 384 bytes
			// in all.
			string text = new string('x', 200) + " héllo";
			string cipherFile = Path.Combine(folder, "text.enc");
			// With the flag false, the first argument is the plaintext itself and the key is XML
			// text. nType 1 passes the private key as text.
			Assert.True(encry.FileRsaEnc(text, cipherFile, publicKey, false));
			Assert.Equal(text, encry.FileRsaDes(cipherFile, privateKey, true, 1, password));

			string plainFile = Path.Combine(folder, "plain.txt");
			File.WriteAllText(plainFile, text);
			// With the flag true, both the source and the public key are file paths. nType 2 makes
			// the decryption read the private key from a file.
			Assert.True(encry.FileRsaEnc(plainFile, cipherFile, keyFile, true));
			Assert.Equal(text, encry.FileRsaDes(cipherFile, privateFile, true, 2, password));

			byte[] plain = Encoding.UTF8.GetBytes(text);
			nint buffer;
			// The call stores the buffer pointer into the local through its address and returns
			// the length as a ushort; 384 fits.
			ushort length = encry.StringRsaEnc(ref plain[0], (ushort)plain.Length, publicKey, false, (nint)(&buffer));
			byte[] cipher = Take(buffer, length);
			Assert.Equal(text, encry.StringRsaDes(ref cipher[0], length, privateKey, false, 1, password));
			// With the flag false, FileRsaDes takes the ciphertext as Base64 text instead of a
			// file path.
			Assert.Equal(text, encry.FileRsaDes(Convert.ToBase64String(cipher), privateKey, false, 1, password));

			// Only a password-protected key is decrypted with the password, so a wrong one is
			// tested only in that run.
			if (password != "")
				Assert.ThrowsAny<Exception>(() => encry.FileRsaDes(cipherFile, privateKey, true, 1, "wrong"));
			// In the unprotected run the XML holds private parts; in the protected run it is
			// Base64, not key XML. In either case changed must come back false.
			encry.ChangeRsaPubKey(privateKey, keyFile, ref changed);
			Assert.False(changed);
		}
	}
}
