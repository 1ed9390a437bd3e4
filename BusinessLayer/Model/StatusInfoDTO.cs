/*
 * Holds a status subset of the live readings as strings: supply and output pressure, electrovalve
 * state, power supply, EBS connection and CAN termination. Unlike in RealTimeDTO, the pressures
 * here start empty rather than "0".
 */
namespace BusinessLayer.Model
{
    public class StatusInfoDTO
    {
        public string SupplyPressure { get; set; }
        public string OutputPressure { get; set; }
        public string ElectrovalveState { get; set; }
        public string PowerSupply { get; set; }
        public string EBSConnection { get; set; }
        public string CANTermination { get; set; }

        public StatusInfoDTO() 
        {
            SupplyPressure = string.Empty;
            OutputPressure = string.Empty;
            ElectrovalveState = string.Empty;
            PowerSupply = string.Empty;
            EBSConnection = string.Empty;
            CANTermination = string.Empty;
        }
    }
}
