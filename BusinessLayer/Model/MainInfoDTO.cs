/*
 * Collects summary ECU information as display strings: date, status, COM port and baud rate,
 * electrovalve and booster lifecycle counters, firmware and hardware version, tyre pressure set
 * point, serial number and bootloader version.
 */
namespace BusinessLayer.Model
{
    public class MainInfoDTO
    {
        public string EcuDate { get; set; }

        public string EcuStatus { get; set; }

        public string ComPort { get; set; }

        public string BaudRate { get; set; }

        public string ElectrovalveLifecycleCounter { get; set; }

        public string BoosterLifecycleCounter { get; set; }

        /// <summary>
        /// Firmware and hardware version share one string here, whereas RealTimeDTO keeps them as
        /// separate properties.
        /// </summary>
        public string FirmwareAndHardwareVersion { get; set; }

        public string SetPointTyrePressure { get; set; }

        public string SerialNumber { get; set; }

        public string BootLoaderVersion { get; set; }


        /// <summary>
        /// Every property starts empty, so none is null before it is filled.
        /// </summary>
        public MainInfoDTO()
        {
            EcuDate = string.Empty;
            EcuStatus = string.Empty;
            ComPort = string.Empty;
            BaudRate = string.Empty;
            ElectrovalveLifecycleCounter = string.Empty;
            BoosterLifecycleCounter = string.Empty;
            FirmwareAndHardwareVersion = string.Empty;
            SetPointTyrePressure = string.Empty;
            SerialNumber = string.Empty;
            BootLoaderVersion = string.Empty;
        }
    }
}
