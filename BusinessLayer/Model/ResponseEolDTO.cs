/*
 * Carries the result of an EOL request as a status flag, a message and a float value. These
 * default to true, DeviceConstants.CONNECTION_FAILED and 0.
 */
using DeviceAccess;

namespace BusinessLayer.Model
{
    public class ResponseEolDTO
    {
        public bool responseStatus { get; set; }
        public string message { get; set; }
        public float value { get; set; }

        public ResponseEolDTO()
        {
            responseStatus = true;
            message = DeviceConstants.CONNECTION_FAILED;
            value = 0.0f;
        }
    }
}
