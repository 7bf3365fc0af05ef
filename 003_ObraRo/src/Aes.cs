/*
 * Encrypts and decrypts strings and byte arrays with 128-bit Rijndael in CBC mode with PKCS7
 * padding, through a lazily created shared instance. The Instance getter calls Init once, which
 * takes a 16-byte key from a new MyGuid and sets a 16-byte IV. SetKey can replace the key later.
 * Every operation builds a fresh algorithm object from the current fields, so a key change applies
 * from the next call on.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public class Aes
{
    private static Aes m_Instance;

    public byte[] m_Key;
    private byte[] m_IV;

    public static Aes Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new Aes();
                m_Instance.Init();
            }
            return m_Instance;
        }
    }

    public void Init()
    {
        MyGuid guid = MyGuid.NewGuid();
        m_Key = guid.ToByteArray();
        m_IV = new byte[16];
    }

    public void SetKey(byte[] key)
    {
        m_Key = key;
    }

    public string Encrypt(string text)
    {
        byte[] data = Encoding.UTF8.GetBytes(text);
        // Example: 5 bytes of UTF-8 are padded to one 16-byte block and become 24 Base64
        // characters; exactly 16 bytes gain a whole padding block and become 32 bytes.
        byte[] result = CreateAlgorithm().CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
        return Convert.ToBase64String(result, 0, result.Length);
    }

    public string Decrypt(string text)
    {
        byte[] data = Convert.FromBase64String(text);
        byte[] result = CreateAlgorithm().CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
        return Encoding.UTF8.GetString(result);
    }

    public byte[] EncryptBytes(byte[] data)
    {
        return CreateAlgorithm().CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
    }

    public byte[] DecryptBytes(byte[] data)
    {
        return CreateAlgorithm().CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
    }

    private RijndaelManaged CreateAlgorithm()
    {
        RijndaelManaged rijndael = new RijndaelManaged();
        rijndael.KeySize = 128;
        rijndael.BlockSize = 128;
        rijndael.Key = m_Key;
        rijndael.IV = m_IV;
        rijndael.Mode = CipherMode.CBC;
        rijndael.Padding = PaddingMode.PKCS7;
        return rijndael;
    }
}
