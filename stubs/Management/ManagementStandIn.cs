// Stand-in for WMI (System.Management), whose Get() throws on Mono: Win32_Processor.ProcessorId built as Windows does
// (CPUID leaf 1, EDX then EAX, in hex) from the first processor in /proc/cpuinfo.
namespace System.Management
{
    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string query) { }

        public ManagementObjectCollection Get() => new ManagementObjectCollection { new ManagementObject() };
    }

    public class ManagementObjectCollection : List<ManagementObject> { }

    public class ManagementObject
    {
        // CPUID leaf 1 EDX bits 0-31 by their /proc/cpuinfo flag names ("-" = reserved bit).
        private static readonly string[] EdxFlags =
            "fpu vme de pse tsc msr pae mce cx8 apic - sep mtrr pge mca cmov pat pse36 pn clflush - dts acpi mmx fxsr sse sse2 ss ht tm ia64 pbe".Split(' ');

        public object this[string property]
        {
            get
            {
                var cpu = File.ReadLines("/proc/cpuinfo").TakeWhile(l => l.Trim() != "").Select(l => l.Split(new[] { ':' }, 2))
                    .Where(p => p.Length == 2).ToDictionary(p => p[0].Trim(), p => p[1].Trim());
                int family = int.Parse(cpu["cpu family"]), model = int.Parse(cpu["model"]), stepping = int.Parse(cpu["stepping"]);
                uint eax = (uint)(stepping | (model & 0xF) << 4 | Math.Min(family, 0xF) << 8 | (model >> 4) << 16 | Math.Max(family - 0xF, 0) << 20);
                var flags = cpu["flags"].Split(' ');
                uint edx = 0;
                for (int bit = 0; bit < 32; bit++)
                    if (flags.Contains(EdxFlags[bit])) edx |= 1u << bit;
                return edx.ToString("X8") + eax.ToString("X8");
            }
        }
    }
}
