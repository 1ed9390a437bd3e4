/*
 * Holds a service response's code, identifier, identifier data and power-down time as strings; the
 * constructor, declared before the properties, sets all four to empty.
 */
namespace BusinessLayer.Model
{
    public class ServiceResponseDTO
    {
        public ServiceResponseDTO()
        {
            ResponseCode = String.Empty;
            Identifier = String.Empty;
            IdentifierData = String.Empty;
            PowerDownTime = String.Empty;
        }
        public string ResponseCode { get; set; }
        public string Identifier { get; set; }
        public string IdentifierData { get; set; }
        public string PowerDownTime { get; set; }
    }
}
