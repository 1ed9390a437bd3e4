using System.Text;

namespace Nm257Translator.Implements
{
    /// <summary>
    /// J1939 codec of the TIRE PILOT (SA 0xCF). Values are texts in the current culture, whole numbers as integers.
    /// PGN table: start bit counts from byte 1 bit 1 (little endian); a raw value of all ones ("not available") is left out.
    /// Kinds: N number (raw * resolution + offset), W the same cut to a whole number, M bit mask as decimal, A ASCII,
    /// T field number Len of the '*'-delimited text that starts at bit Start (multi-packet PGNs, TP.BAM).
    ///   PGN     SPN     start len  res    offset kind
    ///   FEC6  400023      0   16   0.01       0  N  supply pressure, bar
    ///   FEC6  400020     16   16   0.01       0  N  output pressure, bar
    ///   FEC6  400013     32    2   1          0  N  tyre pressure status (1 = set-point reached)
    ///   FEC6  400016     34    2   1          0  N  vehicle pneumatic supply status
    ///   FE5E  400008      0    2   1          0  N  pressure status
    ///   FE5E  400009      2    2   1          0  N  pressure supply status
    ///   FF04  516106      0    2   1          0  N  EOL done (1)
    ///   FF04  516107      8    8   1          0  N  EOL event code
    ///   FF04  516108     16   16   1          0  N  EOL event data (user id)
    ///   FF05  516101      0    8   0.1        0  N  inflation rate (leakage), l/min
    ///   FF05  516102      8    8   0.1        0  N  pressure box, bar
    ///   FF05  516103     16    8   1        -40  N  temperature box, °C
    ///   FF05  516112     24    2   1          0  N  electrovalve error state
    ///   FF05  516109     32   32   -          -  M  error bits (bit list in DTCs below)
    ///   FF06  516104      0   32   1          0  N  booster counter
    ///   FF06  516105     32   32   1          0  N  solenoid counter
    ///   FF07  516110      0   32   -          -  A  serial number, first 4 chars
    ///   FF07  516114     32    8   -          -  A  product mark ('T')
    ///   FF08  516111      0   32   -          -  A  serial number, last 4 chars
    ///   FF09  516112      0    2   1          0  N  electrovalve state
    ///   FF09  516113      8    2   1          0  N  CAN termination (1 = on)
    ///   FF0A and FEE6 (EOL date, ECU Time/Date): 959 s 0/8 0.25, 960 min 8/8, 961 h 16/8, 963 month 24/8, 962 day 32/8 0.25,
    ///                 964 year 40/8 +1985, all W
    ///   FEF7     168     32   16   0.05       0  N  battery potential, V
    ///   FEDA     965      0    8   1          0  N  number of software identification fields
    ///   FEDA  400024/400025/400026  T 0/1/2 from bit 8: bootloader (2 chars), version (4 digits), UCID
    ///   FDC5  2901/2902/2903/2904/4304/6714  T 0..5 from bit 0: part number, serial, location, type, manufacturer, hardware version
    /// Diagnostic messages (PGN 0xDA00) are [service, identifier, data...]; DIDs: 0x41 set-point 1 byte 0.1 bar/bit,
    /// 0x01 CAN termination 1 byte 0/1. DTC records in the 0x59 reply: J1939 DTC (SPN 19 bits, FMI 5, OC 7) then status.
    /// </summary>
    public class Nm257Translator
    {
        private static readonly (int Pgn, int Spn, int Start, int Len, double Res, double Off, char Kind)[] Table =
        {
            (0xFEC6, 400023, 0, 16, 0.01, 0, 'N'), (0xFEC6, 400020, 16, 16, 0.01, 0, 'N'),
            (0xFEC6, 400013, 32, 2, 1, 0, 'N'), (0xFEC6, 400016, 34, 2, 1, 0, 'N'),
            (0xFE5E, 400008, 0, 2, 1, 0, 'N'), (0xFE5E, 400009, 2, 2, 1, 0, 'N'),
            (0xFF04, 516106, 0, 2, 1, 0, 'N'), (0xFF04, 516107, 8, 8, 1, 0, 'N'), (0xFF04, 516108, 16, 16, 1, 0, 'N'),
            (0xFF05, 516101, 0, 8, 0.1, 0, 'N'), (0xFF05, 516102, 8, 8, 0.1, 0, 'N'), (0xFF05, 516103, 16, 8, 1, -40, 'N'),
            (0xFF05, 516112, 24, 2, 1, 0, 'N'), (0xFF05, 516109, 32, 32, 1, 0, 'M'),
            (0xFF06, 516104, 0, 32, 1, 0, 'N'), (0xFF06, 516105, 32, 32, 1, 0, 'N'),
            (0xFF07, 516110, 0, 32, 1, 0, 'A'), (0xFF07, 516114, 32, 8, 1, 0, 'A'),
            (0xFF08, 516111, 0, 32, 1, 0, 'A'),
            (0xFF09, 516112, 0, 2, 1, 0, 'N'), (0xFF09, 516113, 8, 2, 1, 0, 'N'),
            (0xFF0A, 959, 0, 8, 0.25, 0, 'W'), (0xFF0A, 960, 8, 8, 1, 0, 'W'), (0xFF0A, 961, 16, 8, 1, 0, 'W'),
            (0xFF0A, 963, 24, 8, 1, 0, 'W'), (0xFF0A, 962, 32, 8, 0.25, 0, 'W'), (0xFF0A, 964, 40, 8, 1, 1985, 'W'),
            (0xFEE6, 959, 0, 8, 0.25, 0, 'W'), (0xFEE6, 960, 8, 8, 1, 0, 'W'), (0xFEE6, 961, 16, 8, 1, 0, 'W'),
            (0xFEE6, 963, 24, 8, 1, 0, 'W'), (0xFEE6, 962, 32, 8, 0.25, 0, 'W'), (0xFEE6, 964, 40, 8, 1, 1985, 'W'),
            (0xFEF7, 168, 32, 16, 0.05, 0, 'N'),
            (0xFEDA, 965, 0, 8, 1, 0, 'N'), (0xFEDA, 400024, 8, 0, 0, 0, 'T'), (0xFEDA, 400025, 8, 1, 0, 0, 'T'), (0xFEDA, 400026, 8, 2, 0, 0, 'T'),
            (0xFDC5, 2901, 0, 0, 0, 0, 'T'), (0xFDC5, 2902, 0, 1, 0, 0, 'T'), (0xFDC5, 2903, 0, 2, 0, 0, 'T'),
            (0xFDC5, 2904, 0, 3, 0, 0, 'T'), (0xFDC5, 4304, 0, 4, 0, 0, 'T'), (0xFDC5, 6714, 0, 5, 0, 0, 'T'),
        };

        // DID -> resolution of its one data byte.
        private static readonly Dictionary<byte, double> Dids = new Dictionary<byte, double> { { 0x41, 0.1 }, { 0x01, 1 } };

        // DTC table, one entry per ErrorBits bit (DtcKey = index): J1939 SPN/FMI, group, details, severity.
        private static readonly (int Spn, int Fmi, string Group, string Details, string Severity)[] Dtcs =
        {
            (400023, 1, "Pneumatic supply", "Low inlet pressure", "Medium"),
            (516112, 5, "Electrovalve", "Electrovalve circuit open", "High"),
            (516112, 6, "Electrovalve", "Electrovalve circuit current out of range", "High"),
            (400023, 4, "Pressure sensors", "Inlet pressure sensor, signal amplitude lesser than minimum", "High"),
            (400020, 4, "Pressure sensors", "Outlet pressure sensor, signal amplitude lesser than minimum", "High"),
            (400023, 3, "Pressure sensors", "Inlet pressure sensor, signal amplitude greater than maximum", "High"),
            (400020, 3, "Pressure sensors", "Outlet pressure sensor, signal amplitude greater than maximum", "High"),
            (168, 1, "Power supply", "12 V circuit voltage source below threshold", "Medium"),
            (168, 18, "Power supply", "24 V circuit voltage source below threshold", "Medium"),
            (629, 3, "ECU", "Internal power supply error", "High"),
            (629, 4, "ECU", "Internal power supply error", "High"),
            (629, 12, "ECU", "Internal power supply error", "High"),
            (516104, 7, "Booster", "Booster stuck actuator", "High"),
            (516105, 5, "Electrovalve", "Electrovalve circuit open", "High"),
            (400013, 1, "Tyres", "Broken air network or burst tyre", "High"),
            (516115, 4, "Magnetic sensor", "Magnetic sensor, signal amplitude lesser than minimum", "Medium"),
            (516115, 3, "Magnetic sensor", "Magnetic sensor, signal amplitude greater than maximum", "Medium"),
            (516103, 12, "ECU", "ECU temperature internal electronic failure", "High"),
            (516103, 3, "ECU", "ECU temperature sensor, signal amplitude greater than maximum", "Medium"),
            (516102, 3, "ECU", "Pressure box, signal amplitude greater than maximum", "Medium"),
            (639, 9, "CAN communication", "No CAN communication (missing message)", "Medium"),
            (639, 19, "CAN communication", "No CAN communication (bus failure, missing signal message)", "High"),
            (516104, 11, "Booster", "Booster fluid leak or seal failure", "High"),
        };

        public class DTCDTO
        {
            public string DiagnosticTroubleCode { get; set; }
            public string DtcGroup { get; set; }
            public string Details { get; set; }
            public string Severity { get; set; }
            public int DtcKey { get; set; }
        }

        public IDictionary<int, string> Decode(int pgn, byte[] data)
        {
            var values = new Dictionary<int, string>();
            ulong raw = 0;
            for (int i = Math.Min(data.Length, 8) - 1; i >= 0; i--) raw = raw << 8 | data[i];
            foreach (var s in Table.Where(t => t.Pgn == pgn))
            {
                if (s.Kind == 'T')
                {
                    string[] fields = data.Length > s.Start / 8 ? Encoding.ASCII.GetString(data, s.Start / 8, data.Length - s.Start / 8).Split('*') : new string[0];
                    if (s.Len < fields.Length) values[s.Spn] = fields[s.Len];
                    continue;
                }
                if (s.Start + s.Len > Math.Min(data.Length, 8) * 8) continue;
                ulong all = (1UL << s.Len) - 1, v = raw >> s.Start & all;
                if (s.Kind == 'A') values[s.Spn] = Encoding.ASCII.GetString(data, s.Start / 8, s.Len / 8);
                else if (s.Kind == 'M') values[s.Spn] = v.ToString();
                else if (v != all)
                {
                    double x = Math.Round(v * s.Res + s.Off, 6);
                    values[s.Spn] = (s.Kind == 'W' ? Math.Floor(x) : x).ToString();
                }
            }
            return values;
        }

        // Reply of a diagnostic service: 0x1001 reply service or NRC, 0x1002 identifier, 0x1003 its data, 0x1000 power-down time.
        public IDictionary<int, string> DecodeDiagnostic(byte[] reply)
        {
            var values = new Dictionary<int, string>();
            if (reply.Length == 0) return values;
            if (reply[0] == 0x7F)
            {
                if (reply.Length > 2) values[0x1001] = reply[2].ToString();
                return values;
            }
            values[0x1001] = reply[0].ToString();
            if (reply[0] == 0x51 && reply.Length > 2) values[0x1000] = reply[2].ToString();
            else if (reply[0] != 0x51 && reply.Length > 1)
            {
                values[0x1002] = reply[1].ToString();
                byte[] data = reply.Skip(2).ToArray();
                if (data.Length == 1 && Dids.TryGetValue(reply[1], out double res)) values[0x1003] = Math.Round(data[0] * res, 6).ToString();
                else if (data.Length > 0) values[0x1003] = string.Concat(data.Select(b => b.ToString("X2")));
            }
            return values;
        }

        // 0x59 reply: [0x59, 0x02, availability mask, (DTC 4 bytes, status)...].
        public List<DTCDTO> DecodeDtcs(byte[] reply)
        {
            var list = new List<DTCDTO>();
            for (int i = 3; reply[0] == 0x59 && i + 5 <= reply.Length; i += 5)
            {
                int spn = reply[i] | reply[i + 1] << 8 | (reply[i + 2] >> 5) << 16, fmi = reply[i + 2] & 0x1F;
                int k = Array.FindIndex(Dtcs, t => t.Spn == spn && t.Fmi == fmi);
                list.Add(k >= 0 ? Dto(k) : new DTCDTO { DiagnosticTroubleCode = spn + "/" + fmi, DtcGroup = "", Details = "Unknown", Severity = "", DtcKey = -1 });
            }
            return list;
        }

        public List<DTCDTO> getDTCbyError(string errorBits)
        {
            var list = new List<DTCDTO>();
            if (long.TryParse(errorBits, out long bits))
                for (int k = 0; k < Dtcs.Length; k++)
                    if ((bits >> k & 1) != 0) list.Add(Dto(k));
            return list;
        }

        private static DTCDTO Dto(int k) => new DTCDTO
        {
            DiagnosticTroubleCode = Dtcs[k].Spn + "/" + Dtcs[k].Fmi,
            DtcGroup = Dtcs[k].Group,
            Details = Dtcs[k].Details,
            Severity = Dtcs[k].Severity,
            DtcKey = k
        };

        public byte[] readDataByteidentifier(byte service, byte identifier) => new[] { service, identifier };

        public byte[] writeDataByteidentifier(byte service, byte identifier, float value) =>
            new[] { service, identifier, (byte)Math.Round(value / (Dids.TryGetValue(identifier, out double res) ? res : 1)) };

        public byte[] writeDataByteidentifier(byte service, byte identifier, bool value) => new[] { service, identifier, (byte)(value ? 1 : 0) };

        // Proprietary command PGN 0xFF00: command (0x10 inflation, 0x20 set EOL, 0x21 cancel EOL), argument (inflation 0 off /
        // 255 on, or the user id) 2 bytes, firmware version 2 bytes, serial number (as a decimal number) low 3 bytes; little endian.
        public byte[] getFF00Message(byte value, ushort version, string serial) => Command(0x10, value, version, serial);

        public byte[] getFF00MessageEOL(ushort userId, ushort version, string serial) => Command(0x20, userId, version, serial);

        public byte[] getFF00MessageCancelEOL(ushort userId, ushort version, string serial) => Command(0x21, userId, version, serial);

        private static byte[] Command(byte command, ushort argument, ushort version, string serial)
        {
            uint.TryParse(serial, out uint number);
            return new[] { command, (byte)argument, (byte)(argument >> 8), (byte)version, (byte)(version >> 8), (byte)number, (byte)(number >> 8), (byte)(number >> 16) };
        }

        // J1939 Time/Date Adjust (PGN 0xD500): the FEE6 layout, local offsets 0 (raw 125).
        public byte[] getTimeDateAdjust(DateTime t) =>
            new[] { (byte)(t.Second * 4), (byte)t.Minute, (byte)t.Hour, (byte)t.Month, (byte)(t.Day * 4), (byte)(t.Year - 1985), (byte)125, (byte)125 };
    }
}
