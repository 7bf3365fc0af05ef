/*
 * Wraps an RSACryptoServiceProvider loaded from the XML key in PublicKey and offers string
 * encryption plus block-wise byte-array encryption and decryption. Init creates the provider once;
 * BuildDic and Encrypt call it, while EncryptBinary and DecryptBinary use the provider as Init
 * left it.
 */
using System.IO;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;

public class RsaXmlDb : MonoBehaviour
{

	/// <summary>
	/// 117 is the most plaintext that fits a 128-byte RSA block with PKCS#1 v1.5 padding (128 −
	/// 11), the padding chosen by passing false to Encrypt.
	/// </summary>
	private const int _EncryptionBufferSize = 117;
	private const int _DecryptionBufferSize = 128; 

	public static RsaXmlDb m_Instance = null;

	public string PublicKey;

	private RSACryptoServiceProvider m_rsaProvider;

	void Awake()
	{
	}

	// Use this for initialization
	void Start ()
	{
	}

	public void BuildDic()
	{
		Init();
	}

	public void Init()
	{
		if (m_rsaProvider != null)
		{
			return;
		}

		try
		{
			m_rsaProvider = new RSACryptoServiceProvider();

			// Any failure here, including the exception for an empty key, is caught below, so Init
			// always returns normally.
			if (PublicKey != "" && PublicKey != string.Empty)
			{
				m_rsaProvider.FromXmlString(PublicKey);
			}
			else
			{
				throw new System.Exception();
			}
		}
		catch(System.Exception)
		{
		}
	}

	public string Encrypt(string strData2Encrypt)
	{
		Init();

		byte[] data2Encrypt = Encoding.UTF8.GetBytes(strData2Encrypt);

		// The whole UTF-8 string goes into a single RSA block, so it must fit in one block; the
		// ciphertext is returned as Base64 text.
		byte[] encryptedData = m_rsaProvider.Encrypt(data2Encrypt, false);

		string Base64EncodingStr = System.Convert.ToBase64String(encryptedData);

		return Base64EncodingStr;
	}

	public byte[] EncryptBinary(byte[] dataEncoded)
	{
		using (MemoryStream MeS = new MemoryStream())
		{
			byte[] TempDataSegment = new byte[_EncryptionBufferSize];      
			int Start = 0;      
			
			int BlockSize = TempDataSegment.Length;

			// Example: 300 input bytes are cut into blocks of 117, 117 and 66, each written as 128
			// encrypted bytes, giving 384 output bytes.
			while(true)
			{
				if (Start + BlockSize > dataEncoded.Length)
				{
					BlockSize = dataEncoded.Length - Start;
				}
				
				TempDataSegment = new byte[BlockSize];
				
				System.Array.Copy(dataEncoded, Start, TempDataSegment, 0, BlockSize);
				
				Start += BlockSize;
			
				MeS.Write(m_rsaProvider.Encrypt(TempDataSegment,false),0, _DecryptionBufferSize);
				System.Array.Clear(TempDataSegment,0,BlockSize);
				
				if(Start >= dataEncoded.Length)
				break;
			}

			return MeS.ToArray();
		}
	}

	public byte[] DecryptBinary(byte[] data)
	{
		try
		{
			using (MemoryStream MeS = new MemoryStream(data.Length))
			{      
				byte[] DeCryptData = new byte[_DecryptionBufferSize];      
				int Start = 0; 
				int BlockDataSize = DeCryptData.Length;

				while(true)
				{
					// The input must be a whole number of 128-byte blocks, as EncryptBinary writes
					// them; a shorter tail makes Array.Copy throw.
					System.Array.Copy(data, Start, DeCryptData,0,BlockDataSize);      
					Start += BlockDataSize;
					
					byte[] decrypt = m_rsaProvider.Decrypt(DeCryptData, false);
					
					MeS.Write(decrypt,0,decrypt.Length);      
					System.Array.Clear(decrypt,0,decrypt.Length);
					System.Array.Clear(DeCryptData,0,BlockDataSize);
					
					if(Start >=  data.Length)
						break;
				}

				return MeS.ToArray();
			}      
		}
		catch (CryptographicException exp)
		{				
			throw exp;
		}
	}

}
