/*
 * Starts the application by choosing the UI language from a preferences file under the local
 * application data folder, or writing one from the system culture when it is missing. A named
 * mutex then limits the program to one running instance. A restart flag file makes a start end in
 * Application.Restart instead of showing a window, which is how a language change requested from
 * Home through languageRestart takes effect. A normal first instance builds a generic host whose
 * dependency injection container supplies the business, device access and view types, and then
 * runs the Home form resolved from it.
 */
using BusinessLayer.Implements;
using BusinessLayer.Interfaces;
using DeviceAccess.Implements;
using DeviceAccess.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Presentation.Views;
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Syncfusion.Licensing;
using Syncfusion.Windows.Forms;
using System.IO;


namespace GARVEREN
{
    static class Program
    {
        // Properties

        public static string mutexName = "TirePilot";

        /// <summary>
        /// Set only on the normal start path in Main, from the built host; it stays null when Main
        /// shows the already-running message or restarts.
        /// </summary>
        public static IServiceProvider ServiceProvider { get; private set; }

        /// <summary>
        /// Language code as stored in the preferences file, "0" to "5".
        /// </summary>
        public static string lang;

        public static bool createdNew;

        // Kept in a field so that its handle stays open, and the check below in force, while the
        // program runs.
        private static Mutex mutex;

        // Global variables
        public static bool restartApp = false;
        private static bool restartNow = false;

        // Methods
        [STAThread]
        static void Main()
        {
            /////////CONTROL DE LENGUAJE PARA EL CASE RESTART APP///////
            string restartFlagFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GARVEREN\\restartSignal.txt");
            // The file holds a single code with no line break, and the switch below matches the
            // whole file text, so any other content falls back to en-US.
            string langFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GARVEREN\\Preferences.txt");

            if (File.Exists(langFilePath))
            {
                lang = System.IO.File.ReadAllText(langFilePath);
                
                switch (lang)
                {
                    case "0":
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                        break;
                    case "1":
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
                        break;
                    case "2":
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl-PL");
                        break;
                    case "3":
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
                        break;
                    case "4":
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("it-IT");
                        break;
                    case "5":
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                        break;
                    default:
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                        break;
                }
            }
            else
            {
                // The folder is created first because File.CreateText does not create missing
                // directories. This run keeps the system UI culture and the saved code only takes
                // effect on the next start; for example, a system culture of fr-CA saves "3", and
                // later starts use fr-FR.
                langFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GARVEREN");
                Directory.CreateDirectory(langFilePath);
                langFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GARVEREN\\Preferences.txt");

                switch (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "es":
                        lang = "1";
                        break;
                    case "pl":
                        lang = "2";
                        break;
                    case "fr":
                        lang = "3";
                        break;
                    case "it":
                        lang = "4";
                        break;
                    case "de":
                        lang = "5";
                        break;
                    default:
                        lang = "0";
                        break;
                }

                using (StreamWriter sw = File.CreateText(langFilePath))
                {
                    sw.Write(lang);
                }
            }
            SetStyleToMessageBoxAdv();

            SyncfusionLicenseProvider.RegisterLicense("YOUR-SYNCFUSION-LICENSE-KEY");
            // TryOpenExisting returns true when the mutex already exists, so the value first
            // stored here means the opposite of the field's name, and the branches below turn it
            // into "this call created the mutex".
            createdNew = Mutex.TryOpenExisting(mutexName, out var existing);

            if (createdNew==false)
            {
                // Created with initial ownership; the constructor sets createdNew to false if
                // another process created the same name in the meantime.
                mutex = new Mutex(true, mutexName, out createdNew);
                Thread.Sleep(500);

            }
            else
            {
                // The mutex already exists, either from another instance or, when entered through
                // languageRestart, from this process's own first run of Main.
                createdNew = false;
               
            }


            // True only when Main is entered through languageRestart; the empty flag file created
            // here sends this run into the restart branch below.
            if (restartApp)
            {
                restartApp = false;
                File.Create(restartFlagFilePath).Close();
            }

            // Any start that finds the flag deletes it and restarts once instead of opening Home.
            // The mutex is released and its handles closed first so the new process can create it.
            if (File.Exists(restartFlagFilePath))
            {
                File.Delete(restartFlagFilePath);
                mutex.ReleaseMutex();
                mutex.Dispose();
                existing?.Dispose();
                Thread.Sleep(500);
                RestartApplication();
            }
            else if (createdNew == true)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                IHost host = CreateHostBuilder().Build();
                ServiceProvider = host.Services;

                // Blocks until the Home form closes; because Home is registered as transient, this
                // call builds a new Home together with its injected dependencies.
                Application.Run(ServiceProvider.GetRequiredService<Home>());

            }
            else 
            {
                // Reached when another process holds the mutex; this process shows the message and
                // ends once Main returns.
                MessageBoxAdv.Show(Presentation.Recursos.Resources.ApplicationRunning);

             }


        }

        private static void RestartApplication()
        {
            // ExitThread ends this thread's message loop before the provider and the disposable
            // services it created are disposed; Application.Restart then starts a new instance and
            // closes this one.
            Application.ExitThread();
            if (ServiceProvider is IDisposable disposable)
            {
                disposable.Dispose();
            }
            Application.Restart();
        }

        

        // Metodo para reiniciar la aplicacion desde el case en Home ya que main no es accesible desde el case.
        public static void languageRestart()
        {
            restartApp = true;
            // Re-entering Main repeats the language and mutex steps inside the running process,
            // and with restartApp set it reaches RestartApplication through the flag file.
            Main();
        }
        private static void SetStyleToMessageBoxAdv()
        {
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.VS2010;
        }

        /// <summary>
        /// Create a host builder.
        /// </summary>
        /// <returns>Configured IHostBuilder.</returns>
        public static IHostBuilder CreateHostBuilder()
        {

            // The lifetimes below decide sharing: transient gives a new object on each resolution,
            // while the singleton RealTimeBusinessLayer is one object shared by every consumer for
            // the life of the host.
            return Host.CreateDefaultBuilder().ConfigureServices((context, services) =>
            {
                // Register NET Core DI Service
                services.AddScoped<IAuthBusinessLayer, AuthBusinessLayer>();
                services.AddTransient<IConfigurationBusinessLayer, ConfigurationBusinessLayer>();
                services.AddTransient<IDtcAndEventsBusinessLayer, DtcAndEventsBusinessLayer>();
                services.AddTransient<IEoLBusinessLayer, EoLBusinessLayer>();
                services.AddTransient<IMainInfoBusinessLayer, MainInfoBusinessLayer>();
                services.AddSingleton<IRealTimeBusinessLayer, RealTimeBusinessLayer>();
                
                services.AddTransient<IStatusInfoBusinessLayer, StatusInfoBusinessLayer>();

                // Device access
                services.AddTransient<IReader, Reader>();
                services.AddTransient<IWriter, Writer>();
                
                // UC's
                services.AddTransient<InfoUC, InfoUC>();
                services.AddTransient<ActivationUC, ActivationUC>();
                services.AddTransient<PrivacyPolicyUC, PrivacyPolicyUC>();
                services.AddTransient<HavingLicenseUC, HavingLicenseUC>();
                services.AddTransient<LoginUC, LoginUC>();
                services.AddTransient<RealTimeUC, RealTimeUC>();
                services.AddTransient<TestUC, TestUC>();
                services.AddTransient<UserUC, UserUC>();
                services.AddTransient<ConfigurationUC, ConfigurationUC>();
                services.AddTransient<SetCustomPressure, SetCustomPressure>();
                services.AddTransient<LockTirePressure, LockTirePressure>();
                services.AddTransient<EventsUC, EventsUC>();

                // Nm257Translator
                services.AddTransient<Nm257Translator.Implements.Nm257Translator, Nm257Translator.Implements.Nm257Translator>();

                // Form
                services.AddTransient<Home>();
            });
        }

        public static void Refresh() 
        {
            Host.CreateDefaultBuilder().ConfigureServices((context, services) =>
            {
                services.AddTransient<UserUC, UserUC>();
            });
        }


    }
}
