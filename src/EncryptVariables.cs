/*
 * Round-trips a fixed string through RSA with OAEP padding, using the key in the CSP container
 * named "MyKey". It logs each encrypted byte and then the decrypted text.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

public class EncryptVariables  {

    public static void SecureDataPlayerPref()
    {
        RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(new CspParameters
        {
            KeyContainerName = "MyKey"
        });

        byte[] encrypted = rsa.Encrypt(Encoding.UTF8.GetBytes("Hello World!"), true);

        foreach (byte s in encrypted)
        {
            Debug.Log(s);
        }

        string decrypted = Encoding.UTF8.GetString(rsa.Decrypt(encrypted,true));

        Debug.Log(decrypted);
    }

}
