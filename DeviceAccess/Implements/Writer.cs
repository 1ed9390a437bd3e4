/*
 * Builds the 29-bit identifier of each outgoing frame with Id and sends it through DeviceUtil.
 * Each request and its reply run under DeviceUtil.Sync, so two callers cannot interleave one send
 * with another caller's wait. Replies are decoded by the private translator, and a missing reply
 * gives an empty dictionary or list, except on the diagnostic path. The WriteMsg variants and the
 * time adjust never wait for a reply and return true once Send returns.
 */
using DeviceAccess.Interfaces;
using DeviceAccess.Util;

namespace DeviceAccess.Implements
{
    /// <summary>
    /// Requests to the TIRE PILOT (SA 0xCF): J1939 requests (PGN 0xEA00), diagnostic services on PGN 0xDA00
    /// ([length, service, identifier, data...], replies the same way or by TP.BAM), the proprietary command PGN 0xFF00
    /// and Time/Date Adjust (PGN 0xD500).
    /// </summary>
    public class Writer : IWriter
    {
        private const byte Ecu = 0xCF;
        /// <summary>
        /// Reply timeout in milliseconds for every request in this class.
        /// </summary>
        private const int Wait = 300;
        private readonly Nm257Translator.Implements.Nm257Translator translator = new Nm257Translator.Implements.Nm257Translator();

        public bool CheckUsbConection() => DeviceUtil.IsConnected();

        public IDictionary<int, string> WriteMsgGetResponse(int pgnOrService)
        {
            // Values below 0x100 are treated as a diagnostic service byte and sent on the
            // diagnostic path; larger values are requested as a PGN.
            if (pgnOrService < 0x100) return Diagnostic(translator.readDataByteidentifier((byte)pgnOrService, 0x01)); // 0x11: hard reset
            lock (DeviceUtil.Sync)
            {
                // The requested PGN goes out as three bytes, low byte first: 0xFEEC becomes EC FE
                // 00.
                DeviceUtil.Send(Id(0xEA, Ecu), new[] { (byte)pgnOrService, (byte)(pgnOrService >> 8), (byte)(pgnOrService >> 16) });
                byte[] data = DeviceUtil.WaitFor(pgnOrService, Ecu, Wait);
                return data == null ? new Dictionary<int, string>() : translator.Decode(pgnOrService, data);
            }
        }

        public IDictionary<int, string> WriteMsgGetResponse(Func<byte, byte, byte[]> builder, byte service, byte identifier) =>
            Diagnostic(builder(service, identifier));

        public IDictionary<int, string> WriteMsgGetResponse(Func<byte, byte, float, byte[]> builder, byte service, byte identifier, float value) =>
            Diagnostic(builder(service, identifier, value));

        public IDictionary<int, string> WriteMsgGetResponse(Func<byte, byte, bool, byte[]> builder, byte service, byte identifier, bool value) =>
            Diagnostic(builder(service, identifier, value));

        public bool WriteMsg(Func<byte, ushort, string, byte[]> builder, byte value, ushort version, string serial)
        {
            DeviceUtil.Send(Id(0xFF, 0x00), builder(value, version, serial));
            return true;
        }

        public bool WriteMsgEOL(Func<ushort, ushort, string, byte[]> builder, ushort userId, ushort version, string serial)
        {
            DeviceUtil.Send(Id(0xFF, 0x00), builder(userId, version, serial));
            return true;
        }

        // Service 0x19 sub-function 0x02 (DTCs by status mask); retries = further tries while no reply comes.
        public List<Nm257Translator.Implements.Nm257Translator.DTCDTO> GetDTCMessages(byte statusMask, int retries)
        {
            // With retries 2 there are up to three requests; any reply ends the loop, even one
            // that decodes to no DTCs.
            for (int i = 0; i <= retries; i++)
            {
                byte[] reply = Request(new byte[] { 0x19, 0x02, statusMask });
                if (reply != null) return translator.DecodeDtcs(reply);
            }
            return new List<Nm257Translator.Implements.Nm257Translator.DTCDTO>();
        }

        public bool writeDateAndTimeMessage(DateTime dateTime)
        {
            DeviceUtil.Send(Id(0xD5, Ecu), translator.getTimeDateAdjust(dateTime));
            return true;
        }

        private IDictionary<int, string> Diagnostic(byte[] request)
        {
            byte[] reply = Request(request);
            // A missing reply becomes the single entry 0x1001 = "0" instead of an empty
            // dictionary.
            return reply == null ? new Dictionary<int, string> { [0x1001] = "0" } : translator.DecodeDiagnostic(reply);
        }

        private byte[] Request(byte[] request)
        {
            lock (DeviceUtil.Sync)
            {
                // The length byte is put in front: { 0x19, 0x02, mask } goes out as { 0x03, 0x19,
                // 0x02, mask }.
                DeviceUtil.Send(Id(0xDA, Ecu), new[] { (byte)request.Length }.Concat(request).ToArray());
                byte[] reply = DeviceUtil.WaitFor(0xDA00, Ecu, Wait);
                // The first reply byte is taken as the length, and only that many bytes after it
                // are kept, so any trailing bytes are dropped; a null reply stays null.
                return reply?.Skip(1).Take(reply[0]).ToArray();
            }
        }

        /// <summary>
        /// Priority 6, data page 0: Id(0xEA, 0xCF) gives 0x18EACF00 ORed with
        /// DeviceUtil.ToolAddress as the source byte.
        /// </summary>
        private static uint Id(uint pf, byte ps) => 0x18000000u | pf << 16 | (uint)ps << 8 | DeviceUtil.ToolAddress;
    }
}
