/*
 * User-facing texts for device-level outcomes: connection failures, negative diagnostic replies,
 * licence record problems and pressure test results. All of them are const, so the compiler copies
 * each text into every assembly that uses it. After a text is edited, those assemblies must be
 * rebuilt before they show the new wording.
 */
namespace DeviceAccess
{
    /// <summary>
    /// Texts shown to the user for the device-level results.
    /// </summary>
    public static class DeviceConstants
    {
        public const string CONNECTION_FAILED = "Connection failed. Please check the connection to the ECU.";
        public const string CONNECTION_EBS_FAILED = "Connection to the EBS failed.";
        public const string CONDITIONS_NOT_CORRECT = "Conditions not correct.";
        public const string SUBFUNCTION_NOT_SUPPORTED = "Subfunction not supported.";
        public const string RESPONSE_NOT_FOUND_EXCEPTION = "No response from the ECU.";
        public const string INCORRECT_MSG_LENGTH_OR_INVALID_FORMAT = "Incorrect message length or invalid format.";
        public const string REQUEST_OUT_RANGE = "Request out of range.";
        public const string GENERAL_PROGRAMMING_FAILURE = "General programming failure.";
        public const string LICENCE_INVALID_FORMAT = "The licence user id has an invalid format.";
        public const string LICENCE_DONT_SAVED = "The EoL record could not be saved in the ECU.";
        public const string OUTPUT_PRESSURE_DIFFERENCE = "Output pressure difference";
        public const string TYRE_PRESSURE_NOT_REACHED = "The tyre pressure was not reached.";
    }
}
