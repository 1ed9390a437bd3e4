/*
 * Encrypts strings to bytes with AES and decrypts them back, using a key derived from a
 * passphrase. Both directions derive the same key through PBKDF2 with SHA-384, a fixed salt and a
 * fixed iteration count, and both use one fixed IV. As a result, a passphrase always maps to the
 * same key, and ciphertext can be decrypted with nothing but the passphrase. Text is encoded as
 * UTF-16 on both sides.
 */
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using System.Security.Cryptography;
using System.Text;

namespace BusinessLayer.Services
{
    public class StringEncryptionService
    {


        /// <summary>
        /// The passphrase is taken as UTF-16 bytes and stretched with 1000 rounds of HMAC-SHA384.
        /// The result has no random input, so Encrypt and Decrypt get identical keys for the same
        /// passphrase.
        /// </summary>
        private byte[] DeriveKeyFromPassword(string password)
        {
            var emptySalt = Array.Empty<byte>();

            int iterations = 1000; // Define the number of iterations
            var desiredKeyLength = 16; // Desired key length in bytes
            var hashMethod = HashAlgorithmName.SHA384; // Choose the hashing method

            var generator = new Pkcs5S2ParametersGenerator(new Sha384Digest()); // net48: no Pbkdf2(), and its Rfc2898DeriveBytes refuses the empty salt
            generator.Init(Encoding.Unicode.GetBytes(password), emptySalt, iterations);
            // The generator takes a length in bits, so 16 bytes becomes 128 bits, which gives an
            // AES-128 key.
            return ((KeyParameter)generator.GenerateDerivedMacParameters(desiredKeyLength * 8)).GetKey();
        }

        /// <summary>
        /// Sixteen bytes, one AES block. It is shared by every call and is not stored with the
        /// ciphertext, so Decrypt can only succeed because it reuses this same array.
        /// </summary>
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
            // Aes.Create defaults to CBC mode with PKCS7 padding, and Decrypt relies on the same
            // defaults.
            aes.Key = DeriveKeyFromPassword(passphrase);
            aes.IV = IV;

            using var output = new MemoryStream();
            using var cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write);

            var clearBytes = Encoding.Unicode.GetBytes(clearText);
            await cryptoStream.WriteAsync(clearBytes, 0, clearBytes.Length);

            // Writes the last padded block. Without this step output would lack its final block.
            // For example, "abc" is 6 UTF-16 bytes and becomes 16 bytes of ciphertext.
            cryptoStream.FlushFinalBlock();

            return output.ToArray();
        }


        /// <summary>
        /// Expects bytes from EncryptAsync and the same passphrase. With a different passphrase the
        /// padding check usually fails and a CryptographicException is thrown.
        /// </summary>
        public string Decrypt(byte[] encrypted, string passphrase)
        {
            using var aes = Aes.Create();

            aes.Key = DeriveKeyFromPassword(passphrase);
            aes.IV = IV;

            using var input = new MemoryStream(encrypted);
            using var cryptoStream = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read);

            using var output = new MemoryStream();

            // Reading through the crypto stream decrypts the data and removes the padding before
            // the bytes are decoded as UTF-16.
            cryptoStream.CopyTo(output);

            return Encoding.Unicode.GetString(output.ToArray());
        }

    }
}
