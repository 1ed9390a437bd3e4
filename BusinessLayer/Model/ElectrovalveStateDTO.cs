/*
 * Holds the electrovalve state and CAN termination as strings, both starting empty rather than
 * null.
 */
namespace BusinessLayer.Model
{
    public class ElectrovalveStateDTO
    {
        public string electrovalveState { get; set; }
        public string CanTermination { get; set; }

        public ElectrovalveStateDTO()
        {
            electrovalveState = string.Empty;
            CanTermination = string.Empty;
        }
    }
}
