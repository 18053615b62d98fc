using System;
using System.Security.Cryptography;
using System.Text;

namespace Api
{
    /// <summary>
    /// A class to represent a Message intended to be signed with a specific timestamp. Intended for use with a RESTful API
    /// to ensure that requests are genuine and not being replayed.
    /// </summary>
    public class SignedMessage
    {
        /// <summary>
        /// The message to be signed
        /// </summary>
        public string Message;
        /// <summary>
        /// The timestamp of the message's creation/signing
        /// </summary>
        public uint Timestamp;
        /// <summary>
        /// The HMAC-SHA256 Signature of the Message
        /// </summary>
        public string Signature;
        /// <summary>
        /// Creates a signed message from a message
        /// </summary>
        /// <param name="message">Pass a string to make a signed message</param>
        public SignedMessage(string message) {
            Message = message;
            Timestamp = GetTimestamp();
        }
        /// <summary>
        /// Signs a message with the passed key
        /// </summary>
        /// <param name="key">The key to use in the HMAC-SHA256 signing process</param>
        /// <returns>The generated signature</returns>
        public string Sign(string key) {
            // The timestamp is appended to the message before hashing, so changing either the text
            // or the time invalidates the signature. The timestamp is not delimited, so a message
            // ending in digits can share input with a different message and time.
            Signature = ComputeHmacSha256(Message + Timestamp.ToString(), key);
            return Signature;
        }
        /// <summary>
        /// Signs a message with a Server's key
        /// </summary>
        /// <param name="server">The server configuration info to use</param>
        /// <returns>The generated signature</returns>
        public string Sign(Server server) {
            return Sign(server.Key);
        }
        /// <summary>
        /// Checks if a signed message is genuine and if the timestamp is not stale
        /// </summary>
        /// <param name="server">The server config file the message originated from</param>
        /// <param name="maxAge">How long the message should be considered valid, in seconds</param>
        /// <returns>Whether or not the message was authentic and fresh</returns>
        public bool IsSignatureValid(Server server, uint maxAge = 300) {
            // Both signature and freshness are always computed, so the time taken does not reveal
            // which check failed.
            bool isAuthentic = FixedTimeEquals(Signature, ComputeHmacSha256(Message + Timestamp.ToString(), server.Key));
            uint now = GetTimestamp();
            // The absolute difference is taken so unsigned subtraction never wraps; a timestamp
            // ahead of the server clock is accepted within the same window. With maxAge 300, an
            // age of 299 passes and 300 fails.
            bool isYoung = (Math.Max(now, Timestamp) - Math.Min(now, Timestamp) < maxAge);
            return (isAuthentic && isYoung);
        }
        private static bool FixedTimeEquals(string a, string b) {
            if (a == null || b == null) {
                return false;
            }
            // A length mismatch makes diff nonzero even when the shorter string is a prefix of the
            // longer.
            int diff = a.Length ^ b.Length;
            for (int i = 0; i < a.Length && i < b.Length; i++) {
                // Every differing bit is accumulated instead of returning early, so the loop runs
                // the same length regardless of where the strings differ.
                diff |= a[i] ^ b[i];
            }
            return diff == 0;
        }
        /// <summary>
        /// Returns a timestamp in seconds. Generates a timestamp for now by default.
        /// </summary>
        /// <param name="datetime">If a DateTime is passed, a timestamp from that time is generated instead.</param>
        public static uint GetTimestamp(DateTime? datetime = null) {
            DateTime dateTimeToConvert = DateTime.UtcNow;
            if (datetime != null) {
                dateTimeToConvert = (DateTime)datetime;
            }
            // Seconds since 1970 are truncated to uint; a time before 1970 gives a negative value
            // whose cast to uint is not meaningful.
            return (uint)(dateTimeToConvert - new DateTime(1970, 1, 1)).TotalSeconds;
        }
        /// <summary>
        /// Computes the HMAC-SHA256 String Signature for a given message and key
        /// </summary>
        /// <param name="message">The message to hash</param>
        /// <param name="key">The key to use</param>
        /// <returns>A base64 digital signature</returns>
        public static string ComputeHmacSha256(string message, string key) {
            byte[] messageBytes = Encoding.UTF8.GetBytes(message);
            using (HMACSHA256 cryptographer = new HMACSHA256(Encoding.UTF8.GetBytes(key))) {
                return Convert.ToBase64String(cryptographer.ComputeHash(messageBytes));
            }
        }
    }
}
