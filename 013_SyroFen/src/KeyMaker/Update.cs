/*
 * Computes a file's SHA-256 hash as Base64 and compares it with an expected value, logging the
 * file, both hashes and the outcome.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace KeyMaker
{
    public class Update
    {
        // Base64 encoded SHA256 hash of the file contents
        public static string SHA256CheckSum(string filePath)
        {
            using (SHA256 sha256 = SHA256.Create())
            using (FileStream stream = File.OpenRead(filePath))
            {
                byte[] hash = sha256.ComputeHash(stream);
                return Convert.ToBase64String(hash);
            }
        }

        // Compare the hash of the file with the expected one
        public static bool VerifySHA256(string path, string sha)
        {
            bool hashesMatch = false;
            string actualHash = "";
            try
            {
                actualHash = SHA256CheckSum(path);
                BILogging.Log.Write("Update:VerifySHA256 Computing Hash for file: '" + path + "'");
                BILogging.Log.Write("Update:VerifySHA256 Expected Hash: '" + sha + "'");
                BILogging.Log.Write("Update:VerifySHA256 Actual Hash:   '" + actualHash + "'");

                // An exact, case-sensitive string match. Because the hash is Base64, the expected
                // value must be Base64 too, not hex. Any exception, such as a missing file, leaves
                // the result false.
                hashesMatch = actualHash == sha;
                BILogging.Log.Write(hashesMatch
                    ? "Update:VerifySHA256 Success: Hashes match"
                    : "Update:VerifySHA256 Error: Hashes don't match");
            }
            catch (Exception ex)
            {
                BILogging.Log.Write("Update:VerifySHA256 Exception computing hash. " + ex.Message);
            }

            return hashesMatch;
        }
    }
}
