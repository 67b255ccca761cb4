/*
 * Encrypts and decrypts strings with Rijndael, using a key and IV derived from a password, and
 * carries the ciphertext as Base64. Both methods derive the key material in the same way, which is
 * what lets a decrypt call undo an earlier encrypt call.
 */
using System;
using System.IO;
using System.Security.Cryptography;

public class CryptUtil
{
	public static string AESEncryptString(string plainString, string password)
	{
		RijndaelManaged rm = new RijndaelManaged();
		byte[] plainbyte = System.Text.UTF8Encoding.UTF8.GetBytes(plainString);
		// The salt is the ASCII digits of the password length, so a six-character password gives
		// the salt bytes of "6".
		byte[] salt = System.Text.Encoding.ASCII.GetBytes(password.Length.ToString());
		PasswordDeriveBytes passwordderivebyte = new PasswordDeriveBytes(password, salt);
		
		// Successive GetBytes calls continue one derived stream: the first 32 bytes become a
		// 256-bit key and the next 16 become the IV.
		ICryptoTransform transform = rm.CreateEncryptor(passwordderivebyte.GetBytes(32),passwordderivebyte.GetBytes(16));
		MemoryStream memstream = new MemoryStream();
		CryptoStream stream = new CryptoStream(memstream, transform, CryptoStreamMode.Write);
		
		stream.Write(plainbyte, 0, plainbyte.Length);
		// Emits the last padded block before the buffer is read.
		stream.FlushFinalBlock();

		byte[] encryptbyte = memstream.ToArray();
		
		memstream.Close();
		stream.Close();
		
		string encryptString = Convert.ToBase64String(encryptbyte);
		return encryptString;
	}

	public static string AESDecryptString(string encryptedString, string password)
	{
		RijndaelManaged rm = new RijndaelManaged();
		byte[] encryptedbyte = System.Convert.FromBase64String(encryptedString);
		byte[] salt = System.Text.Encoding.ASCII.GetBytes(password.Length.ToString());
		PasswordDeriveBytes passwordderivebyte = new PasswordDeriveBytes(password, salt);
		
		ICryptoTransform transform = rm.CreateDecryptor(passwordderivebyte.GetBytes(32),passwordderivebyte.GetBytes(16));
		MemoryStream memstream = new MemoryStream(encryptedbyte);
		CryptoStream stream = new CryptoStream(memstream, transform, CryptoStreamMode.Read);
		
		byte[] plainbyte = new byte[encryptedbyte.Length];
		// The buffer is as long as the ciphertext, which is never shorter than the padded
		// plaintext; decryptcount tells how many bytes are real plaintext.
		int decryptcount = stream.Read(plainbyte,0,plainbyte.Length);
		
		memstream.Close();
		stream.Close();
		
		string plainString = System.Text.Encoding.UTF8.GetString(plainbyte,0,decryptcount);

		
		return plainString;
	}

}
