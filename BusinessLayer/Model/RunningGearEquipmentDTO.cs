/*
 * Holds pressure status and pressure supply status as strings, both set to empty so neither starts
 * null.
 */
namespace BusinessLayer.Model
{
    public class RunningGearEquipmentDTO
    {
        public string PressureStatus { get; set; }
        public string PressureSupplyStatus { get; set; }

        public RunningGearEquipmentDTO()
        {
            PressureStatus = string.Empty;
            PressureSupplyStatus = string.Empty;
        }
    }
}
