/*
 * Holds software identification as strings: bootloader, version, Ucid and software identification
 * number. The constructor sets all four to empty so none starts null.
 */
namespace BusinessLayer.Model
{
    public class SoftwareVersionDTO
    {
        public string Bootloader { get; set; }
        public string Version { get; set; }
        public string Ucid { get; set; }
        public string NumberSoftwareIdentification { get; set; }

        public SoftwareVersionDTO()
        {
            Bootloader = string.Empty;
            Version = string.Empty;
            Ucid = string.Empty;
            NumberSoftwareIdentification = string.Empty;
        }
    }
}
