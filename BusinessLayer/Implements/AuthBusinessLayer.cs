/*
 * Ties a license to one machine. It writes client details plus the processor ID into seed files in
 * a local application data folder, checks a typed license code against a hash of that seed data,
 * and saves the activated license encrypted for later startup checks. The calls are meant to run
 * in order: CreateSeedFile first, then ValidateSerialAsync with the issued code, and
 * ValidateLicenseAsync on later runs. All three share the folder set in the constructor and the
 * _license field, which the interface property exposes. Besides the returned bool, results are
 * shown to the user in Syncfusion message boxes.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using BusinessLayer.Recursos;
using BusinessLayer.Services;
using CsvHelper;
using CsvHelper.Configuration;
using Newtonsoft.Json;
using Syncfusion.Windows.Forms;




namespace BusinessLayer.Implements
{
    public class AuthBusinessLayer : IAuthBusinessLayer
    {

        private string AppPath;
        private string DesktopPath;

        private License _license;
        /// <summary>
        /// Used both to encrypt the activation file and to decrypt it, so changing it makes
        /// existing activation files unreadable.
        /// </summary>
        const string passphrase = "REPLACE_WITH_PASSPHRASE";

        /// <summary>
        /// Holds the last ciphertext written by ValidateSerialAsync; nothing else in this class
        /// reads it.
        /// </summary>
        byte[] encrypted;
        
        License IAuthBusinessLayer.license { get => _license; set => _license = value; }

        StringEncryptionService encryptionService = new StringEncryptionService();

        public AuthBusinessLayer()
        {
            string localAppPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            string desktopAppPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            // All seed and activation files live in this subfolder. It is created here so later
            // writes never fail on a missing directory.
            AppPath = System.IO.Path.Combine(localAppPath, "GARVEREN");
            DesktopPath = desktopAppPath;

            if(!System.IO.Directory.Exists(AppPath))
            {
                System.IO.Directory.CreateDirectory(AppPath);
            }
        }

        public bool CreateSeedFile(ClientData cliente)
        {
            try
            {
                // Putting the processor ID into the record ties the seed, and so any key hashed
                // from it, to this machine.
                cliente.CPUID = GetCPUID();
                string DesktopFilePath = Path.Combine(DesktopPath, "GARVEREN-key.csv");
                string AppFilePath = Path.Combine(AppPath, "GARVEREN-key.csv");
                using (var Desktopwriter = new StreamWriter(DesktopFilePath))
                {
                    using (var csvw = new CsvWriter(Desktopwriter, CultureInfo.InvariantCulture))
                    {
                        csvw.Context.RegisterClassMap<ClientMap>();
                        csvw.WriteRecord(cliente);
                    }
                }
                // ValidateSerialAsync hashes the exact text of this app-folder CSV, so any change
                // to ClientMap or the CSV settings changes every expected serial key.
                using (var Apptwriter = new StreamWriter(AppFilePath))
                {
                    using (var csvw = new CsvWriter(Apptwriter, CultureInfo.InvariantCulture))
                    {
                        csvw.Context.RegisterClassMap<ClientMap>();
                        csvw.WriteRecord(cliente);
                    }
                }
                // The JSON copy is read back during activation to fill the license's
                // UserInformation.
                string json = JsonConvert.SerializeObject(cliente);
                string appFilePath = Path.Combine(AppPath, "GARVEREN-key.json");
                using (StreamWriter file = File.CreateText(appFilePath))
                {
                    file.Write(json);
                }
                return true;
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Hashes the data plus the level text with SHA-256, writes the hash as uppercase hex
        /// without dashes and keeps the first 16 characters, which is 64 bits. The same input and
        /// level always give the same key.
        /// </summary>
        public string GenerateSerialKey(string userEntryData, string level)
        {
            string concatenatedData = userEntryData + level;

            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] byteArray = Encoding.UTF8.GetBytes(concatenatedData);
                byte[] hash = sha256.ComputeHash(byteArray);
                string serialHashKey = BitConverter.ToString(hash).Replace("-", "").Substring(0, 16);

                return serialHashKey;
            }
        }

        /// <summary>
        /// Reads a code as six characters of user ID, then seven hex characters of expiry date at
        /// positions 6 to 12, then the serial key from position 13 on. A code of 12 characters or
        /// fewer is rejected. A malformed date part throws instead of returning false.
        /// </summary>
        public async Task<bool> ValidateSerialAsync(string licenseCode)
        {
            if (licenseCode.Length > 12)
            {
                string dateHexa = licenseCode.Substring(6, 7);
                int dateInt = Int32.Parse(dateHexa, System.Globalization.NumberStyles.HexNumber);
                // Example: "1DAE26E" parses to 31122030, which reads as 31 December 2030. The
                // padding restores the leading zero lost for days 1 to 9, so 1012030 becomes
                // 01012030.
                string dateReadable = dateInt.ToString().PadLeft(8, '0');
                DateTime dateTime = DateTime.ParseExact(dateReadable, "ddMMyyyy", CultureInfo.CurrentCulture);

                // The expiry is midnight at the start of the parsed day, so the code stops working
                // once that day begins.
                if (DateTime.Now <= dateTime)
                {
                    _license = new License()
                    {
                        UserId = licenseCode.Substring(0, 6),
                        SerialKey = licenseCode.Substring(13)
                    };
                    string clientDataCsv = string.Empty;
                    string clientDataJson = string.Empty;
                    string appFilePath = Path.Combine(AppPath, "GARVEREN-key.csv");

                    // If no seed CSV exists, the hash is taken over an empty string.
                    if (File.Exists(appFilePath))
                    {
                        clientDataCsv = File.ReadAllText(appFilePath);
                    }

                    appFilePath = Path.Combine(AppPath, "GARVEREN-key.json");
                    if (File.Exists(appFilePath)) clientDataJson = File.ReadAllText(appFilePath);

                    if (clientDataJson != null)
                    {
                        ClientData clientData = JsonConvert.DeserializeObject<ClientData>(clientDataJson);
                        if (clientData != null) _license.UserInformation = clientData;
                    }

                    int accessLevel = 0;
                    int accessGranted = -1;

                    // Hashes the seed text with each of levels 0, 1 and 2. If the code's key
                    // matches one of them, the license gets 1095 days and the type label for that
                    // level.
                    while (accessLevel < 3)
                    {
                        string serialKey = GenerateSerialKey(clientDataCsv, accessLevel.ToString());
                        if (serialKey == _license.SerialKey)
                        {
                            accessGranted = accessLevel;
                            _license.DurationInDays = 1095;
                            _license.Level = accessGranted;
                            _license.Type = accessGranted == 2 ? Resources.SAFCOLVEN : (accessGranted == 1 ? Resources.TrailerBuilderWorkshop : "Guest");
                        }
                        accessLevel++;
                    }

                    if (accessGranted == -1)
                    {
                        MessageBoxAdv.Show(Resources.LicenseInvalid);
                        return false;
                    }

                    string message = Resources.CongratulationsYouveActivatedYourLicenseSuccessfully + " " + Environment.NewLine;
                    message += Resources.LicenseValidFor + " ";
                    message += Resources.Years3 + Environment.NewLine;
                    message += Resources.WithAccessLevel + " ";
                    // Any level other than 2 shows the workshop label here, level 0 included.
                    message += accessGranted == 2 ? Resources.SAFCOLVEN : Resources.TrailerBuilderWorkshop;

                    appFilePath = Path.Combine(AppPath, "GARVEREN-act.json");
                    _license.ActivationDate = DateTime.Now;
                    // The license JSON is encrypted and written as dash-separated hex pairs, the
                    // format ValidateLicenseAsync parses back.
                    using (StreamWriter file = File.CreateText(appFilePath))
                    {
                        string jsonString = JsonConvert.SerializeObject(_license);
                        encrypted = await encryptionService.EncryptAsync(jsonString, passphrase);
                        file.Write(BitConverter.ToString(encrypted));
                    }
                    MessageBoxAdv.Show(message);
                    return true;
                }
                else
                {
                    MessageBoxAdv.Show(Resources.LicenseExpired);
                    return false;
                }
            }
            else
            {
                MessageBoxAdv.Show(Resources.LicenseInvalid);
                return false;
            }
        }

        /// <summary>
        /// Checks fixed codes instead of a hashed key: one code gives level 2, "Workshop" gives
        /// level 1, and anything else gives level 0 and a rejection. It fills _license with fixed
        /// client details and writes no activation file.
        /// </summary>
        public bool ValidateSerialParche(string licenseCode)
        {
            _license = new License()
            {
                UserId = "1234",
                SerialKey = licenseCode,
                DurationInDays = 1095,
                ActivationDate = DateTime.Now,
                UserInformation = new ClientData
                {
                    UserName = "TesterName",
                    UserLastName = "TesterLastName",
                    UserEmail = "tester@email.com",
                    CPUID = GetCPUID(),
                    Telephone = "12334123",
                    CompanyAddress = "company@email.com",
                    CompanyName = "TesterCompanyName"
                }
            };

            switch (licenseCode)
            {
                case "GARVEREN/EVTETOR":
                    _license.Level = 2;
                    break;
                case "Workshop":
                    _license.Level = 1;
                    break;
                default:
                    _license.Level = 0;
                    break;
            }

            if(_license.Level == 0)
            {
                MessageBoxAdv.Show(Resources.LicenseInvalid);
                return false;
            }
            else
            {
                string message = Resources.CongratulationsYouveActivatedYourLicenseSuccessfully;
                MessageBoxAdv.Show(message);
                return true;
            }

        }

        /// <summary>
        /// Queries WMI for processor IDs and uses only the first one returned. The index suffix is
        /// always 0, so the result ends in "-0000", and with no processors the result is an empty
        /// string. WMI failures are rethrown as a plain Exception with a localized prefix and the
        /// original message.
        /// </summary>
        private string GetCPUID()
        {
            int cpuIndex = 0;
            string cpuID = "";

            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("select ProcessorId from Win32_Processor");
                ManagementObjectCollection collection = searcher.Get();

                foreach (ManagementObject obj in collection)
                {
                    cpuID = obj["ProcessorId"].ToString() + "-" + cpuIndex.ToString("0000");
                    break;
                }

                return cpuID;
            }
            catch (Exception ex)
            {
                throw new Exception(Resources.ErrorGettingCPUID + " " + ex.Message);
            }
        }

        /// <summary>
        /// Reports whether an earlier activation is still usable and loads it into _license on the
        /// way. A missing file or a failed check returns false, while a corrupt file makes parsing
        /// or decryption throw.
        /// </summary>
        public async Task<bool> ValidateLicenseAsync()
        {
            string appFilePath = Path.Combine(AppPath, "GARVEREN-act.json");
            if (File.Exists(appFilePath))
            {
                string licenseString = File.ReadAllText(appFilePath);
                if(licenseString != null)
                {
                    // The file holds "XX-XX-..." text, three characters per byte minus the last
                    // dash. For 3 bytes, "0A-1B-2C" is 8 characters long and (8 + 1) / 3 gives 3.
                    byte[] byteArray = new byte[(licenseString.Length + 1) / 3];
                    for (int i = 0; i < byteArray.Length; i++)
                    {
                        byteArray[i] = System.Convert.ToByte(licenseString.Substring(i * 3, 2), 16);
                    }

                    string decrypted = encryptionService.Decrypt(byteArray, passphrase);

                    _license = JsonConvert.DeserializeObject<License>(decrypted);

                    // If LastRequest is not earlier than now, the check fails.
                    if (_license != null && _license.LastRequest < DateTime.Now)
                    {

                        // This type passes without any check of the activation date. Its duration
                        // is raised and its user details are replaced with guest values. The
                        // stored JSON must contain UserInformation, or the assignments below
                        // throw.
                        if (_license.Type == "Trailer Builder/Workshop")
                        {
                            ClientData UserInformation = new ClientData
                            {
                                UserName = Resources.Guest,
                                UserLastName = Resources.Guest,
                                UserEmail = "-",
                                CompanyName = Resources.Guest,
                                CompanyAddress = "-",
                            };
                            _license.DurationInDays = 37000;

                            _license.UserInformation.UserName = UserInformation.UserName;
                            _license.UserInformation.UserLastName = UserInformation.UserLastName;
                            _license.UserInformation.UserEmail = UserInformation.UserEmail;
                            _license.UserInformation.CompanyName = UserInformation.CompanyName;
                            _license.UserInformation.CompanyAddress = UserInformation.CompanyAddress;

                            return true;
                        }
                        else if ((DateTime.Now - _license.ActivationDate).Days < _license.DurationInDays)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

    }
}
