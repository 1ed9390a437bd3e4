using Nm257Translator.Implements;

namespace DeviceAccess.Interfaces
{
    /// <summary>
    /// Sends J1939 frames to the ECU and waits, bounded, for its reply. Each dictionary maps an
    /// SPN number (or a 0x1000-0x1003 reply field) to its value as text.
    /// </summary>
    public interface IWriter
    {
        bool CheckUsbConection();

        /// <summary>
        /// A value of 0x100 or more is a PGN: it is requested (PGN 0xEA00) and its reply decoded.
        /// 0x11 is the diagnostic ECU reset.
        /// </summary>
        IDictionary<int, string> WriteMsgGetResponse(int pgnOrService);

        IDictionary<int, string> WriteMsgGetResponse(Func<byte, byte, byte[]> builder, byte service, byte identifier);

        IDictionary<int, string> WriteMsgGetResponse(Func<byte, byte, float, byte[]> builder, byte service, byte identifier, float value);

        IDictionary<int, string> WriteMsgGetResponse(Func<byte, byte, bool, byte[]> builder, byte service, byte identifier, bool value);

        bool WriteMsg(Func<byte, ushort, string, byte[]> builder, byte value, ushort version, string serial);

        bool WriteMsgEOL(Func<ushort, ushort, string, byte[]> builder, ushort userId, ushort version, string serial);

        List<Nm257Translator.Implements.Nm257Translator.DTCDTO> GetDTCMessages(byte statusMask, int retries);

        bool writeDateAndTimeMessage(DateTime dateTime);
    }
}
