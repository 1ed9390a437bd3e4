using System.Security.Cryptography;
using System.Text;

namespace BusinessLayer.Services
{
    public class StringEncryptionService
    {


        private byte[] DeriveKeyFromPassword(string password)
        {
            var emptySalt = Array.Empty<byte>();

            int iterations = 1000; // Define the number of iterations
            var desiredKeyLength = 16; // Desired key length in bytes
            var hashMethod = HashAlgorithmName.SHA384; // Choose the hashing method

            return Rfc2898DeriveBytes.Pbkdf2(Encoding.Unicode.GetBytes(password),
                                             emptySalt,
                                             iterations,
                                             hashMethod,
                                             desiredKeyLength);
        }

        private byte[] IV = new byte[]
        {
            0x01,
            0x02,
            0x03,
            0x04,
            0x05,
            0x06,
            0x07,
            0x08,
            0x09,
            0x10,
            0x11,
            0x12,
            0x13,
            0x14,
            0x15,
            0x16
        };

        public async Task<byte[]> EncryptAsync(string clearText, string passphrase)
        {
            using var aes = Aes.Create();
            aes.Key = DeriveKeyFromPassword(passphrase);
            aes.IV = IV;

            using var output = new MemoryStream();
            using var cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write);

            await cryptoStream.WriteAsync(Encoding.Unicode.GetBytes(clearText));

            await cryptoStream.FlushFinalBlockAsync();

            return output.ToArray();
        }


        public string Decrypt(byte[] encrypted, string passphrase)
        {
            using var aes = Aes.Create();

            aes.Key = DeriveKeyFromPassword(passphrase);
            aes.IV = IV;

            using var input = new MemoryStream(encrypted);
            using var cryptoStream = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read);

            using var output = new MemoryStream();

            cryptoStream.CopyTo(output);

            return Encoding.Unicode.GetString(output.ToArray());
        }

    }
}
