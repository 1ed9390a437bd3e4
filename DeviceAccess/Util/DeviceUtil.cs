using DeviceAccess.Model;
using Peak.Can.Basic.BackwardCompatibility;
using System.Diagnostics;

namespace DeviceAccess.Util
{
    /// <summary>
    /// The PCAN-USB channel (opened on first use and again after the adapter comes back; an absent adapter is
    /// "not connected"), its filters, and the J1939 receive side shared by Reader and Writer.
    /// </summary>
    public static class DeviceUtil
    {
        internal static readonly object Sync = new object();
        internal const byte ToolAddress = 0xF9; // off-board diagnostic-service tool #1
        private const TPCANHandle Channel = PCANBasic.PCAN_USBBUS1;
        private static bool open;

        public static string GetValue(IDictionary<int, string> d, int key) =>
            d != null && d.TryGetValue(key, out string value) ? value : string.Empty;

        public static void ResetChannel()
        {
            lock (Sync) if (Open()) Ok(PCANBasic.Reset(Channel));
        }

        public static void Uninitialize()
        {
            lock (Sync)
            {
                PCANBasic.Uninitialize(Channel);
                open = false;
            }
        }

        public static void SetFiltersAll()
        {
            lock (Sync) if (Open()) Ok(PCANBasic.SetValue(Channel, TPCANParameter.PCAN_MESSAGE_FILTER, PCANBasic.PCAN_FILTER_OPEN));
        }

        // 29-bit acceptance code/mask; mask bits set to 1 are "don't care".
        public static void SetFiltersEBS(uint code, long mask)
        {
            lock (Sync)
                if (Open() && Ok(PCANBasic.SetValue(Channel, TPCANParameter.PCAN_MESSAGE_FILTER, PCANBasic.PCAN_FILTER_OPEN)))
                    Ok(PCANBasic.SetValue(Channel, TPCANParameter.PCAN_ACCEPTANCE_FILTER_29BIT, (ulong)code << 32 | (uint)mask));
        }

        // Only the live gauges: pressures (0xFEC6) and leakage (0xFF05), any priority and source address.
        public static void SetFiltersRelojes()
        {
            lock (Sync)
            {
                if (!Open() || !Ok(PCANBasic.SetValue(Channel, TPCANParameter.PCAN_MESSAGE_FILTER, PCANBasic.PCAN_FILTER_CLOSE))) return;
                for (uint priority = 0; priority < 8; priority++)
                    foreach (uint pgn in new uint[] { 0xFEC6, 0xFF05 })
                        Ok(PCANBasic.FilterMessages(Channel, priority << 26 | pgn << 8, priority << 26 | pgn << 8 | 0xFF, TPCANMode.PCAN_MODE_EXTENDED));
            }
        }

        internal static bool Open()
        {
            lock (Sync)
            {
                if (!open) open = PCANBasic.Initialize(Channel, TPCANBaudrate.PCAN_BAUD_250K) == TPCANStatus.PCAN_ERROR_OK;
                return open;
            }
        }

        // A failed status check reopens the channel once (the adapter may have been unplugged and plugged in again).
        internal static bool IsConnected()
        {
            lock (Sync)
            {
                for (int i = 0; i < 2; i++)
                    if (Open() && Ok(PCANBasic.GetStatus(Channel))) return true;
                return false;
            }
        }

        internal static void Send(uint id, byte[] data)
        {
            lock (Sync)
            {
                if (!Open()) throw new PCANException(DeviceConstants.CONNECTION_FAILED);
                var message = new TPCANMsg { ID = id, MSGTYPE = TPCANMessageType.PCAN_MESSAGE_EXTENDED, LEN = (byte)data.Length, DATA = new byte[8] };
                data.CopyTo(message.DATA, 0);
                TPCANStatus status = PCANBasic.Write(Channel, ref message);
                if (!Ok(status)) throw new PCANException(status.ToString());
            }
        }

        // Waits up to ms for a frame of that PGN (-1: any) from that source address (-1: any); a TP.BAM (0xEC00/0xEB00)
        // announcing that PGN is reassembled. Null when nothing came.
        internal static byte[] WaitFor(int pgn, int source, int ms)
        {
            lock (Sync)
            {
                if (!Open()) throw new PCANException(DeviceConstants.CONNECTION_FAILED);
                byte[] bam = null;
                int bamSource = -1, bamSize = 0, packets = 0;
                var clock = Stopwatch.StartNew();
                while (clock.ElapsedMilliseconds < ms)
                {
                    TPCANStatus status = PCANBasic.Read(Channel, out TPCANMsg message);
                    if (status == TPCANStatus.PCAN_ERROR_QRCVEMPTY) { Thread.Sleep(1); continue; }
                    if (!Ok(status)) throw new PCANException(status.ToString());
                    int sa = (int)(message.ID & 0xFF);
                    int framePgn = (int)(message.ID >> 8 & ((message.ID >> 16 & 0xFF) < 240 ? 0x3FF00u : 0x3FFFFu));
                    byte[] d = message.DATA.Take(message.LEN).ToArray();
                    if (source >= 0 && sa != source) continue;
                    if (framePgn == 0xEC00 && d[0] == 0x20 && (d[5] | d[6] << 8 | d[7] << 16) == pgn)
                    {
                        bam = new byte[d[3] * 7];
                        bamSize = d[1] | d[2] << 8;
                        bamSource = sa;
                        packets = 0;
                    }
                    else if (framePgn == 0xEB00 && bam != null && sa == bamSource && d[0] >= 1 && d[0] * 7 <= bam.Length)
                    {
                        Array.Copy(d, 1, bam, (d[0] - 1) * 7, 7);
                        if (++packets == bam.Length / 7) return bam.Take(bamSize).ToArray();
                    }
                    else if (pgn < 0 || framePgn == pgn) return d;
                }
                return null;
            }
        }

        // A failed call closes the channel so that the next use opens it again.
        private static bool Ok(TPCANStatus status)
        {
            if (status == TPCANStatus.PCAN_ERROR_OK) return true;
            PCANBasic.Uninitialize(Channel);
            open = false;
            return false;
        }
    }
}
