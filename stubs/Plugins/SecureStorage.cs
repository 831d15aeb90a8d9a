// Stand-in of Xamarin.Essentials' SecureStorage (its build off Android throws) and of the phone's keystore: each value
// is kept encrypted (AES-GCM, a fresh nonce per value) in the app's data folder (secure_storage/<key>), under a key
// the device holds beside that folder, not in it, as the Android Keystore holds its keys apart from the app's files.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Android.Runtime;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        static string ValueFile(string key) => Path.Combine(Directory.CreateDirectory(Path.Combine(Device.DataDir, "secure_storage")).FullName, key);

        /// <summary>The device's key for the app, made on first use and kept in a file beside the app's data folder.</summary>
        static AesGcm Keystore()
        {
            var file = Device.DataDir.TrimEnd(Path.DirectorySeparatorChar) + ".keystore";
            if (!File.Exists(file))
                File.WriteAllBytes(file, RandomNumberGenerator.GetBytes(32));
            return new AesGcm(File.ReadAllBytes(file), 16);
        }

        /// <summary>Stores nonce, tag and cipher text.</summary>
        public static Task SetAsync(string key, string value)
        {
            var plain = Encoding.UTF8.GetBytes(value);
            var data = new byte[12 + 16 + plain.Length];
            RandomNumberGenerator.Fill(data.AsSpan(0, 12));
            using (var aes = Keystore())
                aes.Encrypt(data.AsSpan(0, 12), plain, data.AsSpan(28), data.AsSpan(12, 16));
            File.WriteAllBytes(ValueFile(key), data);
            return Task.CompletedTask;
        }

        /// <summary>The value stored under the key, or null.</summary>
        public static Task<string> GetAsync(string key)
        {
            if (!File.Exists(ValueFile(key)))
                return Task.FromResult<string>(null);
            var data = File.ReadAllBytes(ValueFile(key));
            var plain = new byte[data.Length - 28];
            using (var aes = Keystore())
                aes.Decrypt(data.AsSpan(0, 12), data.AsSpan(28), data.AsSpan(12, 16), plain);
            return Task.FromResult(Encoding.UTF8.GetString(plain));
        }

        public static bool Remove(string key)
        {
            var exists = File.Exists(ValueFile(key));
            File.Delete(ValueFile(key));
            return exists;
        }
    }
}
