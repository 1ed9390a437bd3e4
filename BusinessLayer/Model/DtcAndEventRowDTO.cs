/*
 * Represents one diagnostic trouble code row with its group, details, status, severity and
 * occurrence count; the constructor sets every string to empty and the count to zero, so no
 * property starts null.
 */
namespace BusinessLayer.Model
{
    public class DtcAndEventRowDTO
    {
        public string DiagnosticTroubleCode { get; set; }
        public string DtcGroup { get; set; }
        public string Details { get; set; }
        public int Occurrences { get; set; }
        public string StatusOfDtc { get; set; }
        public string Severity { get; set; }

        public DtcAndEventRowDTO() 
        {
            Severity = string.Empty;
            DiagnosticTroubleCode = string.Empty;
            Details = string.Empty;
            DtcGroup = string.Empty;
            StatusOfDtc = string.Empty;
            Occurrences = 0;
        }
    }
}
