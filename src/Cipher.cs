/*
 * Encrypts and decrypts strings with 128-bit Rijndael (AES) in CBC mode with PKCS7 padding, and
 * exchanges ciphertext as Base64. The constructor sets the key and IV once. Each is built from the
 * MAC address of a network adapter, read through WMI and spliced between characters of a built-in
 * hex string; when no usable address is found, the hex string is used unchanged. Encrypt and
 * Decrypt share that configured instance, create a fresh transform on each call and report failure
 * by returning null.
 */
namespace NixManager
{
  using System;
  using System.Text;
  using System.Security.Cryptography;
  using System.Management;
  using System.Net.NetworkInformation;

  public class Cipher
  {
    private UTF8Encoding utf8Encoding;
    private RijndaelManaged rijndael;
    private string defaultKey = "0123456789ABCDEF0123456789ABCDEF";
    private string defaultIV = "FEDCBA9876543210FEDCBA9876543210";

    public Cipher()
    {
      string key = GetKey();
      string iv = GetIV();

      utf8Encoding = new UTF8Encoding();
      rijndael = new RijndaelManaged();
      rijndael.Mode = CipherMode.CBC;
      rijndael.Padding = PaddingMode.PKCS7;
      rijndael.KeySize = 128;
      rijndael.BlockSize = 128;
      // With six two-digit MAC pieces the derived string is 32 hex characters, which hex2Byte
      // turns into the 16 bytes that KeySize expects.
      rijndael.Key = hex2Byte(key);
      rijndael.IV = hex2Byte(iv);
    }
    public string Encrypt(string text)
    {
      byte[] encrypted = null;
      ICryptoTransform encryptor = null;

      // Null encrypts like empty text: PKCS7 still adds a full pad block, which gives 16 bytes, or
      // 24 Base64 characters.
      if (text == null)
        text = "";

      try
      {
        encrypted = new byte[0];
        encryptor = rijndael.CreateEncryptor();
        byte[] textBytes = utf8Encoding.GetBytes(text);
        encrypted = encryptor.TransformFinalBlock(textBytes, 0, textBytes.Length);
      }
      catch
      {
        return null;
      }
      return Convert.ToBase64String(encrypted);
    }
    public string Decrypt(string text)
    {
      byte[] decrypted = null;
      ICryptoTransform decryptor = null;

      // Empty input returns null rather than empty text, although Decrypt(Encrypt("")) gives back
      // the empty string.
      if (text == null || text == "")
        return null;

      try
      {
        decrypted = new byte[0];
        decryptor = rijndael.CreateDecryptor();
        byte[] encryptedBytes = Convert.FromBase64String(text);
        decrypted = decryptor.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
      }
      catch
      {
        return null;
      }
      return utf8Encoding.GetString(decrypted);
    }
    private byte[] hex2Byte(string hex)
    {
      // Each byte takes two characters, so an odd last character is dropped; any pair that isn't
      // hex makes the whole result null.
      byte[] bytes = new byte[hex.Length / 2];

      for (int i = 0; i < bytes.Length; i++)
      {
        try
        {
          bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
        }
        catch
        {
          return null;
        }
      }
      return bytes;
    }

    private string byte2Hex(byte[] bytes)
    {
      string hex = "";
      if (bytes != null)
      {
        for (int i = 0; i < bytes.Length; i++)
        {
          hex += bytes[i].ToString("X2");
        }
      }
      return hex;
    }
    private string GetPhysicalMacAddress()
    {
      ManagementClass mac = new ManagementClass("Win32_NetworkAdapterConfiguration");
      ManagementObjectCollection moc = mac.GetInstances();
      string macAddress = "";
      foreach (ManagementObject mo in moc)
      {
        if (mo["MacAddress"] != null)
        {
          macAddress = mo["MacAddress"].ToString();
          // An address starting with this prefix is passed over for the next adapter; when every
          // address is skipped or missing, empty is returned.
          if (macAddress.StartsWith("00:50:56") == false)
            return macAddress;
        }
      }
      return "";
    }
    private string GetKey()
    {
      string rawAddress = GetPhysicalMacAddress();
      string[] macAddress;
      string key;

      if (String.IsNullOrEmpty(rawAddress))
        return defaultKey;

      macAddress = rawAddress.Split(':');
      if (macAddress.Length != 6)
        return defaultKey;

      key = "";
      // Each round adds a key character, one MAC piece and another key character. With pieces
      // s0..s5 and key characters k0.., the result is k0 s0 k1 k2 s1 k3 ... k10 s5 k11 k12 s0 k13
      // k14 s1 k15. The pieces restart from s0 after s5, and n stops at 16, so its wrap check is
      // never hit.
      for (int m = 0, n = 0, i = 0; i < 8; i++)
      {
        if (m >= macAddress.Length)
          m = 0;

        if (n >= defaultKey.Length)
          n = 0;

        key = key + defaultKey[n++];
        key = key + macAddress[m++];
        key = key + defaultKey[n++];
      }
      return key;
    }
    private string GetIV()
    {
      string rawAddress = GetPhysicalMacAddress();
      string[] macAddress;
      string iv;

      if (String.IsNullOrEmpty(rawAddress))
        return defaultIV;

      macAddress = rawAddress.Split(':');
      if (macAddress.Length != 6)
        return defaultIV;

      iv = "";
      // Walks both strings backwards. The pieces used are s5, s4, s3, s2, s1, then s5, s4, s3,
      // because m is reset as soon as it reaches 0, so s0 never appears; the IV characters used
      // run from index 31 down to 16.
      for (int m = macAddress.Length - 1, n = defaultIV.Length - 1, i = 0; i < 8; i++)
      {
        if (m <= 0)
          m = macAddress.Length - 1;

        if (n <= 0)
          n = defaultIV.Length - 1;

        iv = iv + defaultIV[n--];
        iv = iv + macAddress[m--];
        iv = iv + defaultIV[n--];
      }
      return iv;
    }
  }
}
