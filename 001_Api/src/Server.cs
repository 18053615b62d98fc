namespace Api
{
    /// <summary>
    /// The configuration of a server that signed messages come from. Its Key is the shared secret
    /// that signs and verifies them.
    /// </summary>
    public class Server
    {
        /// <summary>
        /// The key used in the HMAC-SHA256 signing process
        /// </summary>
        public string Key;
    }
}
