/*
 * Groups brake system readings as strings: supply and output pressure, tyre pressure status and
 * pneumatic supply status. The constructor sets each to empty so none starts null.
 */
namespace BusinessLayer.Model
{
    public class ElectronicBrakeSystemDTO
    {
        public string supplyPressure { get; set; }
        public string outputPressure { get; set; }
        public string tyrePressureStatus { get; set; }
        public string vehiclePneumaticSuplyStatus { get; set; }

        public ElectronicBrakeSystemDTO()
        {
            supplyPressure = string.Empty;
            outputPressure = string.Empty;
            tyrePressureStatus = string.Empty;
            vehiclePneumaticSuplyStatus = string.Empty;
        }
    }

}
