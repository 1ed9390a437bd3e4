using System.Reflection;
using DeviceAccess.Util;
using GARVEREN;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

// The stand-in adapter, the channel and the licence files are process-wide: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    internal static class Support
    {
        // A TIRE PILOT (SA 0xCF) and an EBS (SA 0xC8), in the stand-in file format (see README).
        public const string Ecu = @"
18FEC6CF 52 03 34 03 F5 FF FF FF
18FE5ECF F5 FF FF FF FF FF FF FF
18FF04CF FC 00 00 00 FF FF FF FF
18FF05CF 03 54 41 FC 01 00 10 00
18FF06CF F0 05 00 00 43 95 00 00
18FF07CF 32 34 31 31 54 FF FF FF
18FF08CF 30 38 31 35 FF FF FF FF
18FF09CF FC 01 FF FF FF FF FF FF
18FF0ACF 00 1E 0A 03 3C 27 7D 7D
18FEE6CF 00 0F 08 01 50 28 7D 7D
18FEF7CF FF FF FF FF EA 01 FF FF
18FEDACF 03 31 32 2A 31 32 33 34 2A 41 31 42 32 2A
18FDC5CF 54 50 2D 31 2A 32 34 31 31 30 38 31 35 2A 54 2A 54 50 2A 53 2A 30 32 30 33 2A
18FEC4C8 FF FF FF FF FF FF FF FF
DID 41 55
DID 01 01 > 18FF09CF 1
DTC 01 97 1A C1 01
DTC 02 08 E0 E7 03
";

        public static readonly string Home = Path.Combine(Path.GetTempPath(), "garveren-tests-" + Guid.NewGuid().ToString("N"));

        static Support()
        {
            // Under Mono, LocalApplicationData and Desktop follow these; the key files go there.
            Directory.CreateDirectory(Path.Combine(Home, "Desktop"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Home);
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(Home, "Desktop"));
        }

        public static string AppPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GARVEREN");

        /// <summary>Points the stand-in adapter at a new file with that text (null: unplugged).</summary>
        public static string UseEcu(string text)
        {
            string path = Path.Combine(Home, Guid.NewGuid().ToString("N") + ".txt");
            if (text != null) File.WriteAllText(path, text);
            Environment.SetEnvironmentVariable("PCAN_STANDIN", path);
            DeviceUtil.ResetChannel();
            DeviceUtil.SetFiltersAll();
            return path;
        }

        /// <summary>The program's container, as Program.CreateHostBuilder wires it, on that ECU file.</summary>
        public static IServiceProvider Services(string ecu = Ecu)
        {
            UseEcu(ecu);
            foreach (var file in new[] { "GARVEREN-act.json", "GARVEREN-key.csv", "GARVEREN-key.json" })
                File.Delete(Path.Combine(AppPath, file));
            return Program.CreateHostBuilder().Build().Services;
        }

        public static T Get<T>(this IServiceProvider services) => services.GetRequiredService<T>();

        /// <summary>
        /// Runs the action while answering every modal window (message boxes, dialogs) with the
        /// answer; returns the texts of the message boxes seen.
        /// </summary>
        public static List<string> Answering(Func<Form, DialogResult> answer, Action action)
        {
            var seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) seen.Add((string)text.GetValue(form));
                    var result = answer(form);
                    if (result != DialogResult.None) form.DialogResult = result;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        public static List<string> Answering(DialogResult answer, Action action) => Answering(f => answer, action);

        /// <summary>Pumps the message loop until the condition holds or the time runs out.</summary>
        public static bool PumpUntil(Func<bool> condition, int seconds)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }
    }
}
