/*
 * Describes a license by user id, serial key, duration in days, activation and last-request times,
 * type, level and client data. With no constructor, the strings and UserInformation start null and
 * both dates start at DateTime.MinValue.
 */
namespace BusinessLayer.Model
{
    public class License
    {
        public string UserId { get; set; }

        public string SerialKey { get; set; }
        public int DurationInDays { get; set; }

        public DateTime ActivationDate { get; set; }
        public DateTime LastRequest { get; set; }
        public string Type { get; set; }
        public int Level { get; set; }
        public ClientData UserInformation { get; set; }
    }
}
