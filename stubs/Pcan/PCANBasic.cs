// Stand-in for the PEAK PCAN-Basic driver API and the ECU behind the adapter: an in-process bus whose other end plays the file named by PCAN_STANDIN (see README).
using System.Globalization;

namespace Peak.Can.Basic.BackwardCompatibility
{
    public enum TPCANHandle : ushort { PCAN_USBBUS1 = 0x51 }

    public enum TPCANBaudrate : ushort { PCAN_BAUD_250K = 0x011C }

    public enum TPCANStatus : uint
    {
        PCAN_ERROR_OK = 0,
        PCAN_ERROR_QRCVEMPTY = 0x20,
        PCAN_ERROR_ILLHW = 0x1400,
        PCAN_ERROR_INITIALIZE = 0x4000000
    }

    public enum TPCANMessageType : byte { PCAN_MESSAGE_STANDARD = 0, PCAN_MESSAGE_EXTENDED = 2 }

    public enum TPCANMode : byte { PCAN_MODE_STANDARD = 0, PCAN_MODE_EXTENDED = 1 }

    public enum TPCANParameter : byte { PCAN_MESSAGE_FILTER = 4, PCAN_ACCEPTANCE_FILTER_29BIT = 0x18 }

    public struct TPCANMsg
    {
        public uint ID;
        public TPCANMessageType MSGTYPE;
        public byte LEN;
        public byte[] DATA;
    }

    public static class PCANBasic
    {
        public const TPCANHandle PCAN_USBBUS1 = TPCANHandle.PCAN_USBBUS1;
        public const ulong PCAN_FILTER_CLOSE = 0, PCAN_FILTER_OPEN = 1;

        private const uint Ecu = 0xCF;
        private static readonly object sync = new object();
        private static readonly Queue<TPCANMsg> queue = new Queue<TPCANMsg>();
        private static List<(uint Id, byte[] Data)> frames = new List<(uint, byte[])>();
        private static Dictionary<byte, byte[]> dids;
        private static Dictionary<byte, (uint Id, int Index)> didCopies;
        private static List<(byte Status, byte[] Dtc)> dtcs;
        private static Dictionary<byte, byte> nrcs;
        private static (DateTime Time, DateTime At)? clock;
        private static string loaded;
        private static bool initialized, filterOpen = true;
        private static int next;
        private static uint code, mask = uint.MaxValue;
        private static readonly List<(uint From, uint To)> ranges = new List<(uint, uint)>();

        /// <summary>
        /// Channel and bit rate are ignored, and the call succeeds whenever the PCAN_STANDIN file
        /// exists. The real driver opens the named hardware at that bit rate and fails when it
        /// cannot.
        /// </summary>
        public static TPCANStatus Initialize(TPCANHandle channel, TPCANBaudrate baudrate) => Call(false, () =>
        {
            initialized = true;
            queue.Clear();
            Filter(true);
        });

        public static TPCANStatus Uninitialize(TPCANHandle channel)
        {
            lock (sync) initialized = false;
            return TPCANStatus.PCAN_ERROR_OK;
        }

        /// <summary>
        /// Only adapter presence and initialization are checked here. The real GetStatus also
        /// reports bus conditions such as bus-off or error warnings, which this stub never gives.
        /// </summary>
        public static TPCANStatus GetStatus(TPCANHandle channel) => Call(true, () => { });

        public static TPCANStatus Reset(TPCANHandle channel) => Call(true, () => queue.Clear());

        // PCAN_MESSAGE_FILTER: PCAN_FILTER_OPEN passes everything, PCAN_FILTER_CLOSE nothing until FilterMessages adds ranges;
        // PCAN_ACCEPTANCE_FILTER_29BIT: code in the high 32 bits, mask in the low ones (mask bit 1 = don't care).
        public static TPCANStatus SetValue(TPCANHandle channel, TPCANParameter parameter, ulong value) => Call(true, () =>
        {
            // Any parameter other than PCAN_MESSAGE_FILTER is taken as the 29-bit acceptance
            // filter. The real SetValue treats each of its many parameters by its own meaning.
            if (parameter == TPCANParameter.PCAN_MESSAGE_FILTER) Filter(value == PCAN_FILTER_OPEN);
            else { code = (uint)(value >> 32); mask = (uint)value; }
        });

        /// <summary>
        /// The mode argument is ignored, so ranges apply to IDs of both lengths; the real driver
        /// uses it to choose between 11-bit and 29-bit IDs.
        /// </summary>
        public static TPCANStatus FilterMessages(TPCANHandle channel, uint fromID, uint toID, TPCANMode mode) => Call(true, () =>
        {
            filterOpen = false;
            ranges.Add((fromID, toID));
        });

        // The ECU's replies first, then the next frame of the file in turn; frames the filters stop are skipped.
        public static TPCANStatus Read(TPCANHandle channel, out TPCANMsg message)
        {
            TPCANMsg found = default;
            TPCANStatus status = Call(true, () =>
            {
                // The real driver only hands back frames that arrived on the bus. Read here
                // produces them: each call replays up to one pass of the file's frames, going on
                // from where the last call stopped, and then gives PCAN_ERROR_QRCVEMPTY.
                int budget = frames.Count;
                while (true)
                {
                    if (queue.Count == 0)
                    {
                        if (budget-- <= 0) return;
                        var f = frames[next++ % frames.Count];
                        Send(f.Id, f.Data);
                        continue;
                    }
                    found = queue.Dequeue();
                    if (((found.ID ^ code) & ~mask & 0x1FFFFFFF) == 0 && (filterOpen || ranges.Any(r => found.ID >= r.From && found.ID <= r.To))) return;
                    found = default;
                }
            });
            message = found;
            return status == TPCANStatus.PCAN_ERROR_OK && found.DATA == null ? TPCANStatus.PCAN_ERROR_QRCVEMPTY : status;
        }

        // The ECU (SA 0xCF) takes J1939 requests (0xEA00), Time/Date Adjust (0xD500) and diagnostic messages (0xDA00).
        public static TPCANStatus Write(TPCANHandle channel, ref TPCANMsg message)
        {
            // Nothing goes on a bus. The frame is only read as a request to the simulated ECU, and
            // frames it does not take are dropped while the call still returns OK; the real Write
            // transmits every frame.
            TPCANMsg m = message;
            return Call(true, () =>
            {
                uint pf = m.ID >> 16 & 0xFF, da = m.ID >> 8 & 0xFF;
                if (!frames.Any(f => (f.Id & 0xFF) == Ecu) || (pf < 0xF0 && da != Ecu && da != 0xFF)) return;
                if (pf == 0xEA)
                {
                    uint pgn = (uint)(m.DATA[0] | m.DATA[1] << 8 | m.DATA[2] << 16);
                    var f = Frame(pgn);
                    if (f.Data != null) Send(f.Id, f.Data);
                }
                else if (pf == 0xD5)
                {
                    var f = Frame(0xFEE6);
                    if (f.Data != null) Array.Copy(m.DATA, f.Data, 6);
                    byte[] d = m.DATA;
                    clock = (new DateTime(d[5] + 1985, d[3], d[4] / 4, d[2], d[1], d[0] / 4), DateTime.Now);
                }
                else if (pf == 0xFF && da == 0x00 && (m.DATA[0] == 0x20 || m.DATA[0] == 0x21))
                {
                    // Set (0x20) / cancel (0x21) EOL is recorded in the EOL frame 0xFF04: both set the flag 516106 to 1 (carried out),
                    // the set writes the user id into 516108 and the cancel 0; the set also stamps the ECU clock (0xFEE6) into 0xFF0A.
                    var f = Frame(0xFF04);
                    bool set = m.DATA[0] == 0x20;
                    if (f.Data != null) { f.Data[0] = (byte)(f.Data[0] & 0xFC | 1); f.Data[2] = set ? m.DATA[1] : (byte)0; f.Data[3] = set ? m.DATA[2] : (byte)0; }
                    var clock = Frame(0xFEE6);
                    var date = Frame(0xFF0A);
                    if (set && clock.Data != null && date.Data != null) Array.Copy(clock.Data, date.Data, 6);
                }
                else if (pf == 0xDA)
                {
                    byte[] reply = Diagnostic(m.DATA.Skip(1).Take(m.DATA[0]).ToArray());
                    Send(0x18DA0000 | (m.ID & 0xFF) << 8 | Ecu, new[] { (byte)reply.Length }.Concat(reply).ToArray());
                }
            });
        }

        private static byte[] Diagnostic(byte[] p)
        {
            byte service = p[0];
            if (nrcs.TryGetValue(service, out byte nrc)) return new byte[] { 0x7F, service, nrc };
            switch (service)
            {
                case 0x22:
                    return dids.TryGetValue(p[1], out byte[] data) ? new byte[] { 0x62, p[1] }.Concat(data).ToArray() : new byte[] { 0x7F, service, 0x31 };
                case 0x2E:
                    if (!dids.TryGetValue(p[1], out data)) return new byte[] { 0x7F, service, 0x31 };
                    if (p.Length - 2 != data.Length) return new byte[] { 0x7F, service, 0x13 };
                    Array.Copy(p, 2, data, 0, data.Length);
                    if (didCopies.TryGetValue(p[1], out var copy))
                        foreach (var f in frames.Where(x => x.Id == copy.Id)) f.Data[copy.Index] = data[0];
                    return new byte[] { 0x6E, p[1] };
                case 0x11:
                    return new byte[] { 0x51, p[1], 0x00 };
                case 0x14:
                    dtcs.Clear();
                    return new byte[] { 0x54 };
                case 0x19:
                    return new byte[] { 0x59, 0x02, 0xFF }.Concat(dtcs.Where(d => (d.Status & p[2]) != 0).SelectMany(d => d.Dtc.Concat(new[] { d.Status }))).ToArray();
                default:
                    return new byte[] { 0x7F, service, 0x11 };
            }
        }

        // Queues a frame; data longer than 8 bytes goes out as TP.BAM (CM then the DT packets).
        private static void Send(uint id, byte[] data)
        {
            if (data.Length <= 8) { queue.Enqueue(new TPCANMsg { ID = id, MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED, LEN = (byte)data.Length, DATA = data.Concat(new byte[8]).Take(8).ToArray() }); return; }
            uint pgn = Pgn(id), sa = id & 0xFF;
            int packets = (data.Length + 6) / 7;
            Send(0x1CECFF00 | sa, new byte[] { 0x20, (byte)data.Length, (byte)(data.Length >> 8), (byte)packets, 0xFF, (byte)pgn, (byte)(pgn >> 8), (byte)(pgn >> 16) });
            for (int i = 0; i < packets; i++)
                Send(0x1CEBFF00 | sa, new[] { (byte)(i + 1) }.Concat(data.Skip(i * 7).Concat(Enumerable.Repeat((byte)0xFF, 7)).Take(7)).ToArray());
        }

        // The ECU's frame of that PGN in the file (Data null when there is none).
        private static (uint Id, byte[] Data) Frame(uint pgn) => frames.FirstOrDefault(x => (x.Id & 0xFF) == Ecu && Pgn(x.Id) == pgn);

        private static uint Pgn(uint id) => id >> 8 & ((id >> 16 & 0xFF) < 240 ? 0x3FF00u : 0x3FFFFu);

        private static void Filter(bool open)
        {
            filterOpen = open;
            ranges.Clear();
            code = 0;
            mask = uint.MaxValue;
        }

        // The adapter is plugged in while the file exists; it is read again when its path or last-write time changes.
        private static TPCANStatus Call(bool needsInit, Action action)
        {
            lock (sync)
            {
                string path = Environment.GetEnvironmentVariable("PCAN_STANDIN");
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    initialized = false;
                    return TPCANStatus.PCAN_ERROR_ILLHW;
                }
                string key = path + "|" + File.GetLastWriteTimeUtc(path).Ticks;
                if (key != loaded) Load(path, key);
                if (needsInit && !initialized) return TPCANStatus.PCAN_ERROR_INITIALIZE;
                Tick();
                action();
                return TPCANStatus.PCAN_ERROR_OK;
            }
        }

        // After a Time/Date Adjust the ECU clock runs: 0xFEE6 holds the adjusted time plus the time since.
        private static void Tick()
        {
            var f = Frame(0xFEE6);
            if (clock == null || f.Data == null) return;
            DateTime t = clock.Value.Time + (DateTime.Now - clock.Value.At);
            new[] { (byte)(t.Second * 4), (byte)t.Minute, (byte)t.Hour, (byte)t.Month, (byte)(t.Day * 4), (byte)(t.Year - 1985) }.CopyTo(f.Data, 0);
        }

        private static void Load(string path, string key)
        {
            clock = null;
            frames = new List<(uint, byte[])>();
            dids = new Dictionary<byte, byte[]>();
            didCopies = new Dictionary<byte, (uint, int)>();
            dtcs = new List<(byte, byte[])>();
            nrcs = new Dictionary<byte, byte>();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] t = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0) continue;
                Func<int, byte> b = i => byte.Parse(t[i], NumberStyles.HexNumber);
                int arrow = Array.IndexOf(t, ">");
                if (t[0] == "DID")
                {
                    dids[b(1)] = t.Skip(2).Take((arrow < 0 ? t.Length : arrow) - 2).Select(s => byte.Parse(s, NumberStyles.HexNumber)).ToArray();
                    if (arrow > 0) didCopies[b(1)] = (uint.Parse(t[arrow + 1], NumberStyles.HexNumber), int.Parse(t[arrow + 2]));
                }
                else if (t[0] == "DTC") dtcs.Add((b(1), t.Skip(2).Select(s => byte.Parse(s, NumberStyles.HexNumber)).ToArray()));
                else if (t[0] == "NRC") nrcs[b(1)] = b(2);
                else frames.Add((uint.Parse(t[0], NumberStyles.HexNumber), t.Skip(1).Select(s => byte.Parse(s, NumberStyles.HexNumber)).ToArray()));
            }
            loaded = key;
            next = 0;
            queue.Clear();
        }
    }
}
