/*
 * Contract for setting the ECU clock and reading the ECU date back.
 */
namespace BusinessLayer.Interfaces
{
    public interface IConfigurationBusinessLayer
    {
        bool ConfigureDate(DateTime updatedSettedTime);
        DateTime GetEcuDate();
    }
}
