/*
 * Aggregates a live snapshot of the device as strings. It covers pressures, supply and tyre
 * status, leakage flow, electrovalve and CAN state, power supply and EBS connection. It also
 * carries the identification and counter fields of MainInfoDTO, with firmware and hardware
 * versions split into separate properties. The constructor gives the three pressure and flow
 * readings "0" and most other fields empty strings.
 */
namespace BusinessLayer.Model
{
    public class RealTimeDTO
    {
        public string SupplyPressure { get; set; }
        public string OutputPressure { get; set; }
        public string VehiclePneumaticSuplyStatus { get; set; }
        public string TyrePressureStatus { get; set; }
        public string LeakageAirFlow { get; set; }
        public string ElectrovalveState { get; set; }
        public string PowerSupply { get; set; }
        public string EBSConnection { get; set; }
        public string CANTermination { get; set; }
        public string EcuDate { get; set; }
        public string EcuStatus { get; set; }
        public string ComPort { get; set; }
        public string BaudRate { get; set; }
        public string ElectrovalveLifecycleCounter { get; set; }
        public string BoosterLifecycleCounter { get; set; }
        public string FirmwareVersion { get; set; }
        public string HardwareVersion { get; set; }
        public string SetPointTyrePressure { get; set; }
        public string SerialNumber { get; set; }
        public string BootLoaderVersion { get; set; }
        public string EolDate { get; set; }
        /// <summary>
        /// The constructor does not set delta or lap, so both stay null until assigned, unlike the
        /// other properties.
        /// </summary>
        public string delta { get; set; }
        public string lap { get; set; }
        public string ElectrovalveStateError { get; set; }

        public RealTimeDTO()
        {
            // Supply pressure, output pressure and leakage flow default to "0" rather than empty,
            // so parsing them as numbers succeeds before the first reading is stored, whereas an
            // empty string would make int.Parse or double.Parse throw.
            SupplyPressure = "0";
            OutputPressure = "0";
            VehiclePneumaticSuplyStatus = string.Empty;
            TyrePressureStatus = string.Empty;
            LeakageAirFlow = "0";
            EcuDate = string.Empty;
            EcuStatus = string.Empty;
            ComPort = string.Empty;
            BaudRate = string.Empty;
            ElectrovalveLifecycleCounter = string.Empty;
            BoosterLifecycleCounter = string.Empty;
            FirmwareVersion = string.Empty;
            HardwareVersion = string.Empty;
            SetPointTyrePressure = string.Empty;
            SerialNumber = string.Empty;
            BootLoaderVersion = string.Empty;
            ElectrovalveState = string.Empty;
            PowerSupply = string.Empty;
            EBSConnection = string.Empty;
            CANTermination = string.Empty;
            EolDate = string.Empty;
            ElectrovalveStateError = string.Empty;
        }
    }

}
