/*
 * Holds the EOL test outcome, event code and event data as strings, each set to empty rather than
 * null.
 */
namespace BusinessLayer.Model
{
    public class EolDTO
    {
        public string EolOKTest { get; set; }
        public string EolEventCode { get; set; }
        public string EolEventData { get; set; }

        public EolDTO()
        {
            EolOKTest = string.Empty;
            EolEventCode = string.Empty;
            EolEventData = string.Empty;
        }
    }
}
