// Stand-in for the native server's OpenEncryClass, on System.Security.Cryptography.
// RSA pads with OAEP over SHA-1: Mono's RSA offers no OAEP with SHA-256. Data longer than one RSA
// block is encrypted block after block. Key texts are the framework's XML form; a private key
// protected by a password is that XML encrypted with AES under a key derived from the password,
// in Base64 (salt, IV, ciphertext).
namespace CalneDorServer
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Security.Cryptography;
	using System.Text;
	using CalneDor;

	[ClassInterface(ClassInterfaceType.None)]
	public unsafe class OpenEncryServer : OpenEncry
	{
		private static byte[] Read(ref byte first, int length)
		{
			var data = new byte[length];
			fixed (byte* source = &first)
				Marshal.Copy((IntPtr)source, data, 0, length);
			return data;
		}

		private static nint ToBuffer(byte[] data, out uint length)
		{
			IntPtr buffer = Marshal.AllocHGlobal(Math.Max(data.Length, 1));
			Marshal.Copy(data, 0, buffer, data.Length);
			length = (uint)data.Length;
			return buffer;
		}

		private static nint RunAes(CipherMode mode, bool encrypt, ref byte szIn, uint nInLen, ref byte szKey, byte[] iv, out uint pnOutLen)
		{
			using (var aes = Aes.Create())
			{
				aes.Mode = mode;
				aes.Padding = PaddingMode.PKCS7;
				aes.Key = Read(ref szKey, 16);
				aes.IV = iv ?? new byte[16];
				byte[] input = Read(ref szIn, (int)nInLen);
				using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
					return ToBuffer(transform.TransformFinalBlock(input, 0, input.Length), out pnOutLen);
			}
		}

		private static string Hex(byte[] digest) => string.Concat(digest.Select(b => b.ToString("x2")));

		public nint AesEcbEnc(ref byte szIn, uint nInLen, ref byte szKey, out uint pnOutLen) => RunAes(CipherMode.ECB, true, ref szIn, nInLen, ref szKey, null, out pnOutLen);

		public nint AesEcbDes(ref byte szIn, uint nInLen, ref byte szKey, out uint pnOutLen) => RunAes(CipherMode.ECB, false, ref szIn, nInLen, ref szKey, null, out pnOutLen);

		public nint AesCbcEnc(ref byte szIn, uint nInLen, ref byte szKey, ref byte szIV, out uint pnOutLen) => RunAes(CipherMode.CBC, true, ref szIn, nInLen, ref szKey, Read(ref szIV, 16), out pnOutLen);

		public nint AesCbcDes(ref byte szIn, uint nInLen, ref byte szKey, ref byte szIV, out uint pnOutLen) => RunAes(CipherMode.CBC, false, ref szIn, nInLen, ref szKey, Read(ref szIV, 16), out pnOutLen);

		public void ReleaseBuf(ref byte pBuf)
		{
			fixed (byte* buffer = &pBuf)
				Marshal.FreeHGlobal((IntPtr)buffer);
		}

		private static byte[] Digest(HashAlgorithm algorithm, byte[] data)
		{
			using (algorithm)
				return algorithm.ComputeHash(data);
		}

		private static byte[] Md5(byte[] data) => Digest(MD5.Create(), data);

		public string FileSha1(string bstrFilePath) => Hex(Digest(SHA1.Create(), File.ReadAllBytes(bstrFilePath)));

		public string StringSha1(ref byte pbSource, ushort nSrcLen) => Hex(Digest(SHA1.Create(), Read(ref pbSource, nSrcLen)));

		public void FileMD5(string bstrFilePath, ref byte ppBuf)
		{
			byte[] digest = Md5(File.ReadAllBytes(bstrFilePath));
			fixed (byte* target = &ppBuf)
				Marshal.Copy(digest, 0, (IntPtr)target, digest.Length);
		}

		public string StringMD5(ref byte pbSource, ushort nSrcLen) => Hex(Md5(Read(ref pbSource, nSrcLen)));

		public string FileMD5String(string bstrFilePath) => Convert.ToBase64String(Md5(File.ReadAllBytes(bstrFilePath)));

		public string TransToString(ref byte pSrc, ushort nLen) => Convert.ToBase64String(Read(ref pSrc, nLen));

		public nint TransToByte(string bstrSrc, ref ushort pnLen)
		{
			nint buffer = ToBuffer(Convert.FromBase64String(bstrSrc), out uint length);
			pnLen = (ushort)length;
			return buffer;
		}

		private static RSACryptoServiceProvider Rsa(string keyXml)
		{
			var rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(keyXml);
			return rsa;
		}

		private static byte[] Protect(bool encrypt, byte[] data, string password, byte[] salt, byte[] iv)
		{
			using (var derived = new Rfc2898DeriveBytes(password, salt, 10000))
			using (var aes = Aes.Create())
			using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor(derived.GetBytes(32), iv) : aes.CreateDecryptor(derived.GetBytes(32), iv))
				return transform.TransformFinalBlock(data, 0, data.Length);
		}

		private static string PrivateKey(string key, ushort nType, string password)
		{
			if (nType == 0)
				throw new ArgumentException("nType 0 names a file pointer, which cannot cross as text.");
			string text = nType == 2 ? File.ReadAllText(key) : key;
			if (text.TrimStart().StartsWith("<"))
				return text;
			byte[] packed = Convert.FromBase64String(text);
			byte[] plain = Protect(false, packed.Skip(32).ToArray(), password ?? "", packed.Take(16).ToArray(), packed.Skip(16).Take(16).ToArray());
			return Encoding.UTF8.GetString(plain);
		}

		private static byte[] RsaEncrypt(byte[] data, string publicKey, bool keyIsFile)
		{
			using (RSACryptoServiceProvider rsa = Rsa(keyIsFile ? File.ReadAllText(publicKey) : publicKey))
			{
				int block = rsa.KeySize / 8 - 42;
				var output = new MemoryStream();
				for (int offset = 0; offset < data.Length || offset == 0; offset += block)
				{
					byte[] cipher = rsa.Encrypt(data.Skip(offset).Take(block).ToArray(), true);
					output.Write(cipher, 0, cipher.Length);
				}
				return output.ToArray();
			}
		}

		private static string RsaDecrypt(byte[] data, string privateKey)
		{
			using (RSACryptoServiceProvider rsa = Rsa(privateKey))
			{
				int block = rsa.KeySize / 8;
				var output = new MemoryStream();
				for (int offset = 0; offset < data.Length; offset += block)
				{
					byte[] plain = rsa.Decrypt(data.Skip(offset).Take(block).ToArray(), true);
					output.Write(plain, 0, plain.Length);
				}
				return Encoding.UTF8.GetString(output.ToArray());
			}
		}

		public bool FileRsaEnc(string bstrSrcFile, string bstrDescFile, string bstrPubKey, bool bFileFlag)
		{
			try
			{
				byte[] data = bFileFlag ? File.ReadAllBytes(bstrSrcFile) : Encoding.UTF8.GetBytes(bstrSrcFile);
				File.WriteAllBytes(bstrDescFile, RsaEncrypt(data, bstrPubKey, bFileFlag));
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public string FileRsaDes(string bstrSrcFile, string bstrPriKey, bool bFileFlag, ushort nType, string bstrPriKeyPW)
		{
			byte[] data = bFileFlag ? File.ReadAllBytes(bstrSrcFile) : Convert.FromBase64String(bstrSrcFile);
			return RsaDecrypt(data, PrivateKey(bstrPriKey, nType, bstrPriKeyPW));
		}

		public ushort StringRsaEnc(ref byte pbSource, ushort nSrcLen, string bstrPubKey, bool bFileFlag, nint ppBuf)
		{
			byte[] cipher = RsaEncrypt(Read(ref pbSource, nSrcLen), bstrPubKey, bFileFlag);
			Marshal.WriteIntPtr(ppBuf, ToBuffer(cipher, out uint length));
			return (ushort)length;
		}

		public string StringRsaDes(ref byte pbSource, ushort nSrcLen, string bstrPriKey, bool bFileFlag, ushort nType, string bstrPriKeyPW) => RsaDecrypt(Read(ref pbSource, nSrcLen), PrivateKey(bstrPriKey, nType, bstrPriKeyPW));

		public void ChangeRsaPubKey(string bstrPubKey, string bstrNewPubKeyFile, ref bool pVal)
		{
			try
			{
				using (RSACryptoServiceProvider rsa = Rsa(bstrPubKey))
					pVal = rsa.PublicOnly;
			}
			catch (Exception e) when (e is CryptographicException || e is XmlSyntaxException)
			{
				pVal = false;
			}
			if (pVal)
				File.WriteAllText(bstrNewPubKeyFile, bstrPubKey);
		}

		public string CreateRsaKey(ushort nLength, string bstrPriPW, out string pPriKey)
		{
			using (var rsa = new RSACryptoServiceProvider(nLength * 8))
			{
				pPriKey = rsa.ToXmlString(true);
				if (!string.IsNullOrEmpty(bstrPriPW))
				{
					byte[] salt = new byte[16], iv = new byte[16];
					using (var random = RandomNumberGenerator.Create())
					{
						random.GetBytes(salt);
						random.GetBytes(iv);
					}
					byte[] cipher = Protect(true, Encoding.UTF8.GetBytes(pPriKey), bstrPriPW, salt, iv);
					pPriKey = Convert.ToBase64String(salt.Concat(iv).Concat(cipher).ToArray());
				}
				return rsa.ToXmlString(false);
			}
		}
	}
}
