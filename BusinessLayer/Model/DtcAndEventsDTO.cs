/*
 * Carries an optional string-to-string map of steps, which stays null until assigned.
 */
namespace BusinessLayer.Model
{
    public class DtcAndEventsDTO
    {
        public Dictionary<string, string>? Steps { get; set; }
    }
}
