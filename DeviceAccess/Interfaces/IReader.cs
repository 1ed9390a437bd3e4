namespace DeviceAccess.Interfaces
{
    /// <summary>
    /// Listens to the broadcasts on the bus. Every wait is bounded.
    /// </summary>
    public interface IReader
    {
        /// <summary>
        /// True when a frame from that source address is seen within a short wait.
        /// </summary>
        bool CheckSourceMessage(byte sourceAddress);

        /// <summary>
        /// Waits for the broadcast PGN and decodes it; empty when it does not come.
        /// </summary>
        IDictionary<int, string> GetResponseMessage(int pgn, bool retry = true);

        /// <summary>
        /// Same as GetResponseMessage, after emptying the receive queue.
        /// </summary>
        IDictionary<int, string> FlushChannelAndGetResponseMessage(int pgn);
    }
}
