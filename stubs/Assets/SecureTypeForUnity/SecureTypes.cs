// Stand-in of the SecureTypeForUnity library: values kept masked in memory with a check copy (a
// mismatch raises ISecureTypeWrapper.SecureTypeHackEvent), and SecureStore, which encrypts and
// decrypts save files with a key made from its password (global namespace, as its callers use it).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SecureTypeForUnity
{
	public static class ISecureTypeWrapper
	{
		/** Raised when a secure value finds its memory changed behind its back */
		public static event Action SecureTypeHackEvent;

		internal static readonly Random keys = new Random ();

		internal static void OnHack () {
			if (SecureTypeHackEvent != null) SecureTypeHackEvent ();
		}
	}

	public struct SecureInt
	{
		int masked, key, check;

		public SecureInt (int value) {
			key = ISecureTypeWrapper.keys.Next (1, int.MaxValue);
			masked = value ^ key;
			check = value;
		}

		public int Value {
			get {
				int v = masked ^ key;
				if (v != check) ISecureTypeWrapper.OnHack ();
				return v;
			}
		}

		public static implicit operator SecureInt (int value) { return new SecureInt (value); }
		public static implicit operator int (SecureInt s) { return s.Value; }

		public override string ToString () { return Value.ToString (); }
	}

	public struct SecureDecimal
	{
		int[] masked;
		int key;
		decimal check;

		public SecureDecimal (decimal value) {
			key = ISecureTypeWrapper.keys.Next (1, int.MaxValue);
			masked = decimal.GetBits (value);
			for (int i = 0; i < masked.Length; i++) masked[i] ^= key;
			check = value;
		}

		public decimal Value {
			get {
				if (masked == null) return 0;
				int[] bits = new int[masked.Length];
				for (int i = 0; i < bits.Length; i++) bits[i] = masked[i] ^ key;
				decimal v = new decimal (bits);
				if (v != check) ISecureTypeWrapper.OnHack ();
				return v;
			}
		}

		public static implicit operator SecureDecimal (decimal value) { return new SecureDecimal (value); }
		public static implicit operator decimal (SecureDecimal s) { return s.Value; }

		public override string ToString () { return Value.ToString (); }
	}
}

/** Encrypts save files: AES with a key derived from password */
public class SecureStore
{
	static readonly byte[] salt = Encoding.UTF8.GetBytes ("SecureStoreSalt1");

	public string password = "";

	System.Security.Cryptography.Aes MakeAes () {
		System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create ();
		byte[] bytes = Rfc2898DeriveBytes.Pbkdf2 (password ?? "", salt, 1000, HashAlgorithmName.SHA256, 48);
		aes.Key = bytes.AsSpan (0, 32).ToArray ();
		aes.IV = bytes.AsSpan (32, 16).ToArray ();
		return aes;
	}

	/** A stream that encrypts what is written to it into stream */
	public CryptoStream encryptStream (Stream stream) {
		return new CryptoStream (stream, MakeAes ().CreateEncryptor (), CryptoStreamMode.Write);
	}

	/** A stream that decrypts what is read from stream */
	public CryptoStream decryptStream (Stream stream) {
		return new CryptoStream (stream, MakeAes ().CreateDecryptor (), CryptoStreamMode.Read);
	}
}
