namespace DeviceAccess
{
    /// <summary>
    /// Reply codes of the diagnostic services, compared in decimal with the 0x1001 reply field.
    /// </summary>
    public enum SID
    {
        INCORRECT_MESSAGE_LENGTH_OR_INVALID_FORMAT_NRC_13 = 0x13,
        REQUEST_OUT_OF_RANGE_NR31 = 0x31,
        WRITE_FAILED_7223 = 0x72,
        // ReadDataByIdentifier (0x22) and WriteDataByIdentifier (0x2E) are both checked against
        // this one value; it is the positive reply of the read (0x62).
        WRITEDATA_BY_IDENTIFIER_RESPONSE_POSITIVE_6E_62 = 0x62
    }
}
