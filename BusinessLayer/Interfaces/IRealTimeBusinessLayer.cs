/*
 * Contract for live and static reads into RealTimeDTO, for starting and aborting reading, and for
 * checks of the USB link, the ECU and the CAN termination string.
 */
using BusinessLayer.Model;

namespace BusinessLayer.Interfaces
{
    public interface IRealTimeBusinessLayer
    {
        RealTimeDTO GetRealTimeData();
        RealTimeDTO StatusLiveRead(bool complete);
        RealTimeDTO StatusStaticRead();
        void StartRead();
        void abortRead();
        bool CheckUsbConnection();
        bool CheckTirePilot();
        bool CheckIsTirePilot();
        string GetCANTermination();
    }
}
