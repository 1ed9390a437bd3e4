/*
 * Holds an ECU's identification details as strings: identification information, part and serial
 * numbers, location, type, manufacturer name and hardware version. The constructor sets all seven
 * to empty, so consumers can read or concatenate them without null checks.
 */
namespace BusinessLayer.Model
{
    public class HardwareVersionDTO
    {
        public string EcuIdentificationInformation { get; set; }
        public string EcuPartNumber { get; set; }
        public string EcuSerialNumber { get; set; }
        public string EcuLocation { get; set; }
        public string EcuType { get; set; }
        public string EcuManufacturerName { get; set; }
        public string EcuHardwareVersion { get; set; }

        public HardwareVersionDTO()
        {
            EcuIdentificationInformation = string.Empty;
            EcuPartNumber = string.Empty;
            EcuSerialNumber = string.Empty;
            EcuLocation = string.Empty;
            EcuType = string.Empty;
            EcuManufacturerName = string.Empty;
            EcuHardwareVersion = string.Empty;
        }
    }
}
