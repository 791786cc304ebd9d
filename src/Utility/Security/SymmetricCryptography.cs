/*
 * Encrypts strings to Base64 text and back with a .NET symmetric algorithm chosen by enum or
 * supplied by the caller. A text key is padded or cut to a key size the algorithm accepts and
 * ASCII-encoded, and the IV is taken from the start of those key bytes. encrypt and decrypt set
 * Key and IV on the one shared algorithm object on every call, so decryption needs the same
 * algorithm and text key as encryption.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Velrinia.Utility.Security
{


  public class SymmetricCryptography
  {
    [Serializable]
    public enum SymmetricCryptographyProviderEnum : int
    {
      DES = 0,
      RC2 = 1,
      Rijndael = 2,
    }//end SymmetricCryptographyProviderEnum


    private SymmetricAlgorithm mobjCryptoService;
		
    /// <summary>
    /// DES, RC2 and Rijndael map to their service provider classes here.
    /// </summary>
    public SymmetricCryptography(SymmetricCryptographyProviderEnum NetSelected)
    {
      switch (NetSelected)
      {
        case SymmetricCryptographyProviderEnum.DES:
          mobjCryptoService = new DESCryptoServiceProvider();
          break;
        case SymmetricCryptographyProviderEnum.RC2:
          mobjCryptoService = new RC2CryptoServiceProvider();
          break;
        case SymmetricCryptographyProviderEnum.Rijndael:
          mobjCryptoService = new RijndaelManaged();
          break;
      }//end switch
    }//end constructor


    public SymmetricCryptography(SymmetricAlgorithm ServiceProvider)
    {
      mobjCryptoService = ServiceProvider;
    }//end constructor



    /// <summary>
    /// Grows the key size from the first legal range's minimum in steps until it covers the text:
    /// for Rijndael (128 to 256 bits, step 64) a 3-character key stays at 128 bits and is padded
    /// with spaces to 16 characters, while 20 characters (160 bits) moves to 192 bits and gives 24.
    /// Text past the maximum is cut, and non-ASCII characters become '?' bytes.
    /// </summary>
    private byte[] getLegalKey(string Key) 
    {
      string sTemp;
      if (mobjCryptoService.LegalKeySizes.Length > 0)
      {
        int lenK = mobjCryptoService.LegalKeySizes[0].MinSize;

        while (Key.Length * 8 > lenK && lenK < mobjCryptoService.LegalKeySizes[0].MaxSize)
        {
          lenK += mobjCryptoService.LegalKeySizes[0].SkipSize;
        }//end while

        sTemp = Key.PadRight(lenK / 8, ' ').Substring(0, lenK / 8);
      }
      else
      {
        sTemp = Key;
      }//end else

      return System.Text.ASCIIEncoding.ASCII.GetBytes(sTemp);
    }//end getLegalKey



    // The IV takes the key's first bytes, one block long: a key longer than the block, such as
    // a 24-byte Rijndael key, is not a valid IV.
    private byte[] getLegalIV(byte[] key)
    {
      byte[] iv = new byte[mobjCryptoService.BlockSize / 8];
      Array.Copy(key, iv, Math.Min(key.Length, iv.Length));
      return iv;
    }//end getLegalIV



    public string encrypt(string Source, string Key) 
    {
      byte[] bytIn = System.Text.Encoding.UTF8.GetBytes(Source);

      MemoryStream ms = new MemoryStream();
      byte[] bytKey = getLegalKey(Key);

      mobjCryptoService.Key = bytKey;
      mobjCryptoService.IV = getLegalIV(bytKey);
      ICryptoTransform encrypto = mobjCryptoService.CreateEncryptor();

      CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);
      cs.Write(bytIn, 0, bytIn.Length);
      // FlushFinalBlock writes the padded last block before the stream is closed and the buffer is
      // read.
      cs.FlushFinalBlock();
      cs.Close();
      encrypto.Dispose();

      byte[] bytOut = ms.ToArray();

      return System.Convert.ToBase64String(bytOut);
    }//end encrypt




    public string decrypt(string Source, string Key)
    {

      byte[] bytIn = System.Convert.FromBase64String(Source);

      MemoryStream ms = new MemoryStream(bytIn, 0, bytIn.Length);
      byte[] bytKey = getLegalKey(Key);

      mobjCryptoService.Key = bytKey;
      mobjCryptoService.IV = getLegalIV(bytKey);
      ICryptoTransform encrypto = mobjCryptoService.CreateDecryptor();

      CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Read);
      StreamReader sr = new StreamReader(cs);

      // StreamReader decodes the plaintext as UTF-8, matching the encoding used by encrypt.
      string result = sr.ReadToEnd();
      sr.Close();
      encrypto.Dispose();
      return result;
    }//end decrypt




  }//end SymmetricCryptography
}//end namespace
