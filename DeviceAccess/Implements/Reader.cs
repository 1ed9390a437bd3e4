/*
 * Reads frames from the bus without sending a request first, and decodes them with its own
 * translator instance. Every wait goes through DeviceUtil.WaitFor with a limit of 300 ms, or 150
 * ms when a caller turns retry off.
 */
using DeviceAccess.Interfaces;
using DeviceAccess.Model;
using DeviceAccess.Util;

namespace DeviceAccess.Implements
{
    /// <summary>
    /// Broadcast reads: each waits at most a few hundred milliseconds.
    /// </summary>
    public class Reader : IReader
    {
        private readonly Nm257Translator.Implements.Nm257Translator translator = new Nm257Translator.Implements.Nm257Translator();

        /// <summary>
        /// True only when the device opens and WaitFor returns a frame for this source address
        /// within 300 ms; a PCANException returns false instead of propagating.
        /// </summary>
        public bool CheckSourceMessage(byte sourceAddress)
        {
            try
            {
                return DeviceUtil.Open() && DeviceUtil.WaitFor(-1, sourceAddress, 300) != null;
            }
            catch (PCANException)
            {
                return false;
            }
        }

        public IDictionary<int, string> GetResponseMessage(int pgn, bool retry = true)
        {
            byte[] data = DeviceUtil.WaitFor(pgn, -1, retry ? 300 : 150);
            // A timeout gives an empty dictionary, never null.
            return data == null ? new Dictionary<int, string>() : translator.Decode(pgn, data);
        }

        public IDictionary<int, string> FlushChannelAndGetResponseMessage(int pgn)
        {
            // Writer takes the same lock around each send-and-wait pair, so no request can run
            // between the reset and this read.
            lock (DeviceUtil.Sync)
            {
                DeviceUtil.ResetChannel();
                return GetResponseMessage(pgn);
            }
        }
    }
}
