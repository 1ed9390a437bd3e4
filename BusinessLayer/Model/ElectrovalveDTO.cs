/*
 * Holds booster and solenoid counter values as strings, both set to empty rather than null.
 */
namespace BusinessLayer.Model
{
    public class ElectrovalveDTO
    {
        public string BoosterCounter { get; set; }
        public string SolenoidCounter { get; set; }

        public ElectrovalveDTO()
        {
            BoosterCounter = string.Empty;
            SolenoidCounter = string.Empty;
        }
    }
}
