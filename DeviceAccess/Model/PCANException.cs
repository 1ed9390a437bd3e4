namespace DeviceAccess.Model
{
    /// <summary>
    /// A PCAN-Basic call failed (adapter absent, bus off, queue error...).
    /// </summary>
    public class PCANException : Exception
    {
        public PCANException(string message) : base(message) { }
    }
}
