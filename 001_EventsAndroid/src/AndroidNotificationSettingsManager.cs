/*
 * Turns encrypted notification settings into plaintext. The constructor decrypts the hub, tag and
 * connection string from the settings data and stores them in the inherited properties; a value
 * that fails to decode or decrypt throws out of the constructor. Decrypt reads each value as
 * Base64 and streams it through a Rijndael decryptor built from the fixed ASCII key and IV with
 * PKCS7 padding.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Events.AppSettings;

namespace Events.Android
{
    public class AndroidNotificationSettingsManager : Events.AppSettings.NotificationSettings
    {
        protected const string Key = "12345678901234561234567890123456";
        protected const string IV = "1234567890123456";

        public AndroidNotificationSettingsManager(AppSettingsData data)
        {
            NotificationHub = Decrypt(data.NotificationSettings.NotificationHub);
            NotificationTag = Decrypt(data.NotificationSettings.NotificationTag);
            ConnectionString = Decrypt(data.NotificationSettings.ConnectionString);
        }

        private string Decrypt(string value)
        {
            using (var aes = Rijndael.Create())
            {
                aes.Key = Encoding.ASCII.GetBytes(Key);
                aes.IV = Encoding.ASCII.GetBytes(IV);
                aes.Padding = PaddingMode.PKCS7;

                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                using (var cipherStream = new MemoryStream(Convert.FromBase64String(value)))
                using (var decryptStream = new CryptoStream(cipherStream, decryptor, CryptoStreamMode.Read))
                {
                    // Plaintext bytes are read as ASCII, so any byte above 0x7F turns into '?'
                    // before the UTF-8 decode.
                    return Encoding.UTF8.GetString(Encoding.Convert(Encoding.ASCII,Encoding.UTF8, decryptStream.ReadFully()));
                }
            } 
        }
    }
}
