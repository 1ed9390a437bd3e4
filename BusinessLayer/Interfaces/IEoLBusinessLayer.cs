/*
 * Contract for the End-of-Line steps. Every call returns a ResponseEolDTO, and only the leak test
 * and the inflation check are asynchronous. RequestTirePressure takes an optional retry flag that
 * defaults to false, and ConfigureCanTermination takes the wanted termination state.
 */
using BusinessLayer.Model;

namespace BusinessLayer.Interfaces
{
    public interface IEoLBusinessLayer
    {
        ResponseEolDTO CheckConnectionToIpIQ();
        ResponseEolDTO CheckConnectionToEBS();
        ResponseEolDTO CheckFunctionalityOfElecComponents();
        ResponseEolDTO RequestReboot();
        ResponseEolDTO ConfigureTirePressure(float pressure);
        ResponseEolDTO RequestTirePressure(bool retry = false);
        ResponseEolDTO ConfigureCanTermination(bool termination);
        Task<ResponseEolDTO> LeaksAndPressureTest();
        ResponseEolDTO CancelEoLTest();
        ResponseEolDTO SuccesfulEOLTests();
        ResponseEolDTO TurnOffInflation();
        Task<ResponseEolDTO> TurnOnInflationAndCheckPressure();
    }
}
