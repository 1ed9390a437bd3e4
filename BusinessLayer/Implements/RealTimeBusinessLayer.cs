/*
 * Reads live and static ECU data over the USB link and packs it into RealTimeDTO objects.
 * StartRead launches a background thread that switches the DeviceUtil filters, then repeatedly
 * refreshes supply pressure, output pressure and leakage into the shared _realTimeDTO, which
 * GetRealTimeData returns. abortRead stops that thread and restores the filters. StatusLiveRead
 * and StatusStaticRead instead read on demand and return a fresh DTO, which is replaced by an
 * empty one if USB drops during the read.
 */
using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using DeviceAccess;
using DeviceAccess.Interfaces;
using DeviceAccess.Util;
using Nm257Translator.Implements;
using System;
using System.Configuration;
using System.Linq;
using System.Threading;

namespace BusinessLayer.Implements
{
    public class RealTimeBusinessLayer : BusinessLayerBase, IRealTimeBusinessLayer
    {
        private Thread worker;
        /// <summary>
        /// Shared between the reader thread and callers of GetRealTimeData; ThreadRead replaces the
        /// whole reference instead of editing its fields.
        /// </summary>
        private RealTimeDTO _realTimeDTO;
        private IEoLBusinessLayer _eolBusinessLayer;

        /// <summary>
        /// Cancelling this ends the outer loop of the current reader thread; StartRead replaces it
        /// on each call.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        private int laps = 0;
        /// <summary>
        /// Set by abortRead; it ends ThreadRead's inner loop after the current pass and sleep.
        /// </summary>
        private bool StopReading = false;
        /// <summary>
        /// Milliseconds between reader passes, taken from the TimeToSleepThread setting, or 100
        /// when the setting is missing or not an integer.
        /// </summary>
        private int TimeToSleepThread = 0;
        private bool justReadClocks = false;

        public RealTimeBusinessLayer(IWriter writer, IReader reader, Nm257Translator.Implements.Nm257Translator nm257Imp, IEoLBusinessLayer eolBusinessLayer) : base(writer, reader, nm257Imp)
        {
            string configValue = ConfigurationManager.AppSettings["TimeToSleepThread"];
            if (!int.TryParse(configValue, out TimeToSleepThread))
            {
                TimeToSleepThread = 100;
            }

            string clocksLiteRead= ConfigurationManager.AppSettings["justReadClocks"];
            // Defaults to false when the setting is missing or not a boolean; SetJustReadClocks
            // and UnSetJustReadClocks switch it afterwards.
            if (!bool.TryParse(clocksLiteRead, out justReadClocks))
            {
                justReadClocks = false;
            }

            _realTimeDTO = new RealTimeDTO();
            _eolBusinessLayer = eolBusinessLayer;
        }

        public void SetJustReadClocks()
        {
            justReadClocks =true;
        }
        public void UnSetJustReadClocks()
        {
            justReadClocks = false;
        }

        public RealTimeDTO GetRealTimeData()
        {
            return _realTimeDTO;
        }

        private void ThreadRead()
        {
            do
            {
                    if (CheckConnectionUSB())
                    {
                    // Filled apart and then swapped in, so GetRealTimeData never returns a half-updated set.
                    RealTimeDTO realTimeDTO = new RealTimeDTO();
                    ElectronicBrakeSystemDTO ebsElements = GetElectronicBrakeSystem();
                    realTimeDTO.SupplyPressure = ebsElements.supplyPressure;
                    realTimeDTO.OutputPressure = ebsElements.outputPressure;
                    realTimeDTO.LeakageAirFlow = GetLeakage(true);

                    // USB is checked again after reading, so values taken while the link dropped
                    // are discarded and an empty DTO is published instead.
                    if (!CheckConnectionUSB()) realTimeDTO = new RealTimeDTO();
                    _realTimeDTO = realTimeDTO;

                    }
                    else
                    {
                        // With no USB link the published data is emptied, so readers do not see
                        // stale values.
                        _realTimeDTO = new RealTimeDTO();
                    
                    }
                    Thread.Sleep(TimeToSleepThread);

            } while (!StopReading);
        }

        /// <summary>
        /// Every call reads the clock, pressures, status bits and lifecycle counters; complete adds
        /// electrovalve state, CAN termination, EBS connection and power supply. Without USB the
        /// DTO is returned empty.
        /// </summary>
        public RealTimeDTO StatusLiveRead(bool complete)
        {
            RealTimeDTO realTimeDTO = new RealTimeDTO();


            

            if (CheckConnectionUSB())
            {

                

                realTimeDTO.EcuDate = GetEcuDate();
                ElectronicBrakeSystemDTO ebsElements = GetElectronicBrakeSystem();
                realTimeDTO.SupplyPressure = ebsElements.supplyPressure;
                realTimeDTO.OutputPressure = ebsElements.outputPressure;
                realTimeDTO.VehiclePneumaticSuplyStatus = ebsElements.vehiclePneumaticSuplyStatus;
                realTimeDTO.TyrePressureStatus = ebsElements.tyrePressureStatus;

                EcuStatusDTO ecuStatusDTO = GetEcuState(true);
                realTimeDTO.EcuStatus = ecuStatusDTO.ErrorBits;
                realTimeDTO.ElectrovalveStateError = ecuStatusDTO.ElectrovalveErrorState;


                ElectrovalveDTO electrovalveDTO = GetElectrovalveLifecycleCounter(true);
                realTimeDTO.ElectrovalveLifecycleCounter = electrovalveDTO.SolenoidCounter;
                realTimeDTO.BoosterLifecycleCounter = electrovalveDTO.BoosterCounter;

                if (complete)
                {
                    ElectrovalveStateDTO electrovalveStateDTO = GetElectrovalveState(true);

            

                    realTimeDTO.ElectrovalveState = electrovalveStateDTO.electrovalveState;
                    realTimeDTO.CANTermination = electrovalveStateDTO.CanTermination;

                    realTimeDTO.EBSConnection = CheckConnectionToEBS().ToString();

                    realTimeDTO.PowerSupply = GetPowerSupply(true);

                }

                if (!CheckConnectionUSB()) realTimeDTO = new RealTimeDTO();
            }
            return realTimeDTO;
        }

        public RealTimeDTO StatusStaticRead()
        {
            RealTimeDTO realTimeDTO = new RealTimeDTO();

            if (CheckConnectionUSB())
            {
                // The setpoint comes from the EoL layer with retry on; a failed read leaves
                // SetPointTyrePressure empty.
                var setpoint = _eolBusinessLayer.RequestTirePressure(true);


                SoftwareVersionDTO softwareVersionDTO = GetFirwareVersion();
                HardwareVersionDTO hardwareVersionDTO = GetHardwareVersion();
                realTimeDTO.FirmwareVersion = formatSoftwareVersion(softwareVersionDTO.Version);
                realTimeDTO.HardwareVersion = hardwareVersionDTO.EcuHardwareVersion;
                realTimeDTO.SetPointTyrePressure = setpoint.responseStatus == true? setpoint.value.ToString(): string.Empty;
                realTimeDTO.BootLoaderVersion =formatBootloaderVersion( softwareVersionDTO.Bootloader);
                string baudRate = GetBaudRate();
                // Only "PCAN_BAUD_250K" is turned into a readable rate; any other value is shown
                // as returned.
                realTimeDTO.BaudRate =baudRate == "PCAN_BAUD_250K" ? "250 Kbits/s" : baudRate;
                realTimeDTO.ComPort = GetComPort();
                realTimeDTO.SerialNumber = GetSerialNumber(); 
                realTimeDTO.EolDate = GetEolDate();




                // A link lost during these reads discards all of them, as in StatusLiveRead.
                if (!CheckConnectionUSB()) realTimeDTO = new RealTimeDTO();


            }
            return realTimeDTO;
        }

        /// <summary>
        /// Expects exactly two characters; for example, "12" becomes "1.2". Any other length gives
        /// "ERROR".
        /// </summary>
        private string formatBootloaderVersion(string v)
        {
            if (v.Length != 2) return "ERROR";
            char[] temp = v.ToCharArray();
            return temp.ElementAt(0) + "." + temp.ElementAt(1);
        }

        /// <summary>
        /// Unlike the other reads, this one edits _realTimeDTO in place and checks no USB link.
        /// Bootloader and baud rate are stored raw, and the serial number comes from the hardware
        /// version.
        /// </summary>
        public void StatusReadBackup()
        {

            ElectronicBrakeSystemDTO ebsElements = GetElectronicBrakeSystem();
            _realTimeDTO.SupplyPressure = ebsElements.supplyPressure;
            _realTimeDTO.OutputPressure = ebsElements.outputPressure;
            _realTimeDTO.LeakageAirFlow = GetLeakage(true);



            EcuStatusDTO ecuStatusDTO = GetEcuState(true); 
            _realTimeDTO.EcuStatus = ecuStatusDTO.ErrorBits;



            SoftwareVersionDTO softwareVersionDTO = GetFirwareVersion();
            HardwareVersionDTO hardwareVersionDTO = GetHardwareVersion();


            ElectrovalveDTO electrovalveDTO = GetElectrovalveLifecycleCounter(false);
            _realTimeDTO.ElectrovalveLifecycleCounter = electrovalveDTO.SolenoidCounter;
            _realTimeDTO.BoosterLifecycleCounter = electrovalveDTO.BoosterCounter;

            _realTimeDTO.BootLoaderVersion = softwareVersionDTO.Bootloader;
            _realTimeDTO.BaudRate = GetBaudRate();
            _realTimeDTO.ComPort = GetComPort();
            _realTimeDTO.SerialNumber = hardwareVersionDTO.EcuSerialNumber;


            ElectrovalveStateDTO electrovalveStateDTO = GetElectrovalveState(false);
            _realTimeDTO.ElectrovalveState = electrovalveStateDTO.electrovalveState;
            _realTimeDTO.CANTermination = electrovalveStateDTO.CanTermination;

            _realTimeDTO.PowerSupply = GetPowerSupply(false);

        }

        public void StartRead()
        {
            cancellationTokenSource?.Cancel(); // a second start cancels the first reader too, so abortRead ends both
            cancellationTokenSource = new CancellationTokenSource();
            CancellationToken cancellationToken = cancellationTokenSource.Token;

            if (CheckConnectionUSB())
            {
                // The thread switches to the clock filters once, then calls ThreadRead until the
                // token is cancelled. Because ThreadRead loops until StopReading is set, the
                // thread ends only when both have happened, as abortRead does.
                Thread t = new Thread(() =>
                {
                    DeviceUtil.SetFiltersRelojes();
                    while (!cancellationToken.IsCancellationRequested)
                    {
                        this.ThreadRead();
                    }
                });

                t.Start();
            }
            else
            {
                // Without USB no thread starts, and the shared data is emptied.
                _realTimeDTO = new RealTimeDTO();
            }
        }

        public void abortRead()
        {
            // Both flags are set because the thread ends only when ThreadRead's loop and the outer
            // token loop have both finished. The filters go back to SetFiltersAll, and any
            // exception here is swallowed.
            StopReading = true;
            try { 
            cancellationTokenSource?.Cancel(); 
            DeviceUtil.SetFiltersAll();
            }catch( Exception ex) { }
            
        }

        /// <summary>
        /// Four characters become major.minor.rest; for example, "1234" gives "1.2.34". Any other
        /// length gives "ERROR".
        /// </summary>
        private string formatSoftwareVersion(string version)
        {
            if (version.Length != 4) return "ERROR";
            char[] tempChar = version.ToCharArray();
            return tempChar.ElementAt(0) + "." + tempChar.ElementAt(1) + "." + tempChar.ElementAt(2) + tempChar.ElementAt(3);
        }


        public bool  CheckUsbConnection()
        {
            return CheckConnectionUSB();
        }
        public bool CheckTirePilot()
        {
            return FastCheckConnectionToTirePilot();
        }
        public bool CheckIsTirePilot()
        {
           string product= GetProductMark();
            // True only when the product mark is "\0" or "T"; any other mark, including an empty
            // string, gives false.
            if (product == "\0" || product == "T")
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        public string GetCANTermination()
        {
            ElectrovalveStateDTO electrovalveStateDTO = GetElectrovalveState(true);
            // An empty CanTermination throws; any other value, including null, is returned.
            if (electrovalveStateDTO.CanTermination != "")
            {
                return electrovalveStateDTO.CanTermination;
            }
            else
            {
                throw new Exception("Error");
            }
        }
    }

   
}
