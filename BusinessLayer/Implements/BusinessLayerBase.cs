/*
 * Wraps one CAN link to a device: requests go out through the writer, periodic or requested
 * messages are awaited through the reader, and the numbered signal values in each returned
 * dictionary are copied into DTOs or strings. Every device call catches PCANException and turns it
 * into an empty DTO, an empty string, false or 0, so callers see a failed exchange as missing
 * values rather than as an exception. The connection checks probe messages in a fixed order and
 * stop at the first answer. The EBS check narrows the acceptance filters and restores them on
 * every path. The inflation and EOL commands first read the serial number and firmware version.
 */
using BusinessLayer.Model;
using DeviceAccess;
using DeviceAccess.Interfaces;
using DeviceAccess.Model;
using DeviceAccess.Util;
using Nm257Translator.Implements;
using Peak.Can.Basic.BackwardCompatibility;
using System.Collections.Generic;

namespace BusinessLayer.Implements
{

    public class BusinessLayerBase
    {
        /// <summary>
        /// Set once in the constructor and shared by every method; the writer sends a request and
        /// returns the decoded reply as a signal-number-to-text dictionary.
        /// </summary>
        private IWriter _writer;
        /// <summary>
        /// Waits for messages the device sends by identifier and decodes them the same way, without
        /// sending a request first (unlike the writer).
        /// </summary>
        private IReader _reader;
        /// <summary>
        /// Supplies the message-building delegates (FF00, EOL, read and write by identifier) that
        /// are handed to the writer, so frame layout lives outside this class.
        /// </summary>
        private Nm257Translator.Implements.Nm257Translator Nm257Imp;

        public BusinessLayerBase(IWriter writer, IReader reader, Nm257Translator.Implements.Nm257Translator nm257Imp)
        {
            _writer = writer;
            _reader = reader;
            Nm257Imp = nm257Imp;
        }

        /// <summary>
        /// Each probe swallows PCANException and yields an empty field, so a silent device falls
        /// through all six reads and the worst case is six successive waits; the first non-empty
        /// value ends the check. Keep the cheapest or most frequent message first if reordering.
        /// </summary>
        protected bool CheckConnectionToIpIQ()
        {
            string result;

            #region nuevo metodo (muy rápido)
            // 1º Intento
            result = GetElectronicBrakeSystem().supplyPressure;
            if (!string.IsNullOrEmpty(result)) { return true; } // si ha respondido el primero no seguimos con la lista de funciones
            result = GetPowerSupply();
            if (!string.IsNullOrEmpty(result)) { return true; }
            result = GetRunningGearEquipment().PressureStatus;
            if (!string.IsNullOrEmpty(result)) { return true; }
            result = GetEOLData().EolOKTest;
            if (!string.IsNullOrEmpty(result)) { return true; }
            result = GetEcuState().ErrorBits;
            if (!string.IsNullOrEmpty(result)) { return true; }
            result = GetElectrovalveLifecycleCounter().SolenoidCounter;
            if (!string.IsNullOrEmpty(result)) { return true; }
            #endregion
            return false;

        }

        /// <summary>
        /// A single source check with the filters left as they are, so it costs at most one reader
        /// wait; unlike CheckConnectionToEBS it never changes the acceptance filters.
        /// </summary>
        protected bool FastCheckConnectionToTirePilot()
        {
            if (_reader.CheckSourceMessage(0xCF)) // Return TirePressure
            {
                return true;
            }
            return false;

        }

        protected bool CheckConnectionUSB()
        {
            return this._writer.CheckUsbConection();
        }

        /// <summary>
        /// Two passes with different acceptance filters: the first accepts only sources 0xC8 or
        /// 0xC0, the second only 0xB8, 0xB0 or 0xA8. Every exit calls SetFiltersAll first, so later
        /// reads see all traffic again; any new return path must restore the filters the same way.
        /// </summary>
        protected bool CheckConnectionToEBS()
        {
            DeviceUtil.SetFiltersEBS(0xC0, 0xFFFFFF08L);
            if (_reader.CheckSourceMessage(0xC8) || _reader.CheckSourceMessage(0xC0))
            {
                DeviceUtil.SetFiltersAll();
                return true;
            }
            else
            {
                DeviceUtil.SetFiltersEBS(0xA8, 0xFFFFFF18L);
                if (_reader.CheckSourceMessage(0xB8) || _reader.CheckSourceMessage(0xB0) || _reader.CheckSourceMessage(0xA8))
                {
                    DeviceUtil.SetFiltersAll();
                    return true;
                }
                else
                {
                    DeviceUtil.SetFiltersAll();
                    return false;
                }
            }
        }

        /// <summary>
        /// Reports the fixed PCAN USB channel as text; nothing is queried from the hardware.
        /// </summary>
        protected string GetComPort()
        {
            return PCANBasic.PCAN_USBBUS1.ToString();
        }

        /// <summary>
        /// Reports the fixed 250 kbit/s bit-rate setting as text, not a measured value.
        /// </summary>
        protected string GetBaudRate()
        {
            return TPCANBaudrate.PCAN_BAUD_250K.ToString();
        }

        /// <summary>
        /// Sends request 0xFEDA and reads four signals from the reply. On a PCANException every
        /// field is left at its default, which takeVersion then reads as version 0.
        /// </summary>
        protected SoftwareVersionDTO GetFirwareVersion()
        {
            try
            {
                IDictionary<int, string> dictionary = _writer.WriteMsgGetResponse(0xFEDA);

                SoftwareVersionDTO softwareVersionDTO = new SoftwareVersionDTO();
                softwareVersionDTO.NumberSoftwareIdentification = DeviceUtil.GetValue(dictionary, 0x3C5);
                softwareVersionDTO.Bootloader = DeviceUtil.GetValue(dictionary, 0x61A98);
                softwareVersionDTO.Version = DeviceUtil.GetValue(dictionary, 0x61A99);
                softwareVersionDTO.Ucid = DeviceUtil.GetValue(dictionary, 0x61A9A);
                return softwareVersionDTO;
            }
            catch (PCANException)
            {
                return new SoftwareVersionDTO();
            }
        }


        /// <summary>
        /// Sends the same FF00 message as TurnOnInflation with value 0 instead of 255. The serial
        /// number and version read just before are passed along with it, so a failed read still
        /// sends the message with an empty serial or version 0.
        /// </summary>
        protected bool TurnOffInflation()
        {
            try
            {
                var seriealnumber = GetSerialNumber();
                var version = takeVersion();
                return this._writer.WriteMsg(Nm257Imp.getFF00Message, 0, version, seriealnumber);
            }
            catch (PCANException)
            {
                return false;
            }
        }

        /// <summary>
        /// Identical to TurnOffInflation except for the value 255, which is the only thing telling
        /// the two commands apart.
        /// </summary>
        protected bool TurnOnInflation()
        {
            try
            {
                var seriealnumber = GetSerialNumber();
                var version = takeVersion();
                return this._writer.WriteMsg(Nm257Imp.getFF00Message, 255, version, seriealnumber);
            }
            catch (PCANException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the EOL cancel frame tagged with the caller's userId; the serial and version are
        /// gathered the same way as for the inflation commands.
        /// </summary>
        protected bool CancelEOL(ushort userId)
        {
            try
            {
                var seriealnumber = GetSerialNumber();
                var version = takeVersion();
                return this._writer.WriteMsgEOL(Nm257Imp.getFF00MessageCancelEOL, userId, version, seriealnumber);
            }
            catch (PCANException)
            {
                return false;
            }
        }

        /// <summary>
        /// Same sequence as CancelEOL but with the EOL-set message builder.
        /// </summary>
        protected bool SetEOL(ushort userId)
        {
            try
            {
                var seriealnumber = GetSerialNumber();
                var version = takeVersion();
                return this._writer.WriteMsgEOL(Nm257Imp.getFF00MessageEOL, userId, version, seriealnumber);
            }
            catch (PCANException)
            {
                return false;
            }
        }

        /// <summary>
        /// Turns the firmware Version text into a ushort. TryParse leaves 0 for null, empty,
        /// non-numeric or out-of-range text, so "70000" also gives 0.
        /// </summary>
        private ushort takeVersion()
        {
            try
            {
                SoftwareVersionDTO softwareVersion = GetFirwareVersion();
                ushort.TryParse(softwareVersion.Version, out ushort version); // not received: 0, as on a PCANException
                return version;
            }
            catch (PCANException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Sends request 0xFDC5 and copies six identification signals; on a PCANException it
        /// returns a DTO with every field left at its default.
        /// </summary>
        protected HardwareVersionDTO GetHardwareVersion()
        {
            try
            {
                IDictionary<int, string> dictionary = _writer.WriteMsgGetResponse(0xFDC5);

                HardwareVersionDTO hardwareVersionDTO = new HardwareVersionDTO();
                hardwareVersionDTO.EcuManufacturerName = DeviceUtil.GetValue(dictionary, 4304);
                hardwareVersionDTO.EcuPartNumber = DeviceUtil.GetValue(dictionary, 2901);
                hardwareVersionDTO.EcuSerialNumber = DeviceUtil.GetValue(dictionary, 2902);
                hardwareVersionDTO.EcuLocation = DeviceUtil.GetValue(dictionary, 2903);
                hardwareVersionDTO.EcuHardwareVersion = DeviceUtil.GetValue(dictionary, 6714);
                hardwareVersionDTO.EcuType = DeviceUtil.GetValue(dictionary, 2904);

                return hardwareVersionDTO;
            }
            catch (PCANException)
            {
                return new HardwareVersionDTO();
            }
        }

        /// <summary>
        /// Sends service 0x14 with 0x41 and checks the response-code signal 0x1001. 0x54.ToString()
        /// is the decimal text "84", so only a reply value of exactly "84" counts as success; any
        /// other text, or a missing value, gives false.
        /// </summary>
        protected bool ResetDTC()
        {
            try
            {
                IDictionary<int, string> dictionary = _writer.WriteMsgGetResponse(Nm257Imp.readDataByteidentifier, 0x14, 0x41);

                if (DeviceUtil.GetValue(dictionary, 0x1001) == 0x54.ToString())
                {
                    return true;
                }
                else return false;
            }
            catch (PCANException)
            {
                return false;
            }
        }

        /// <summary>
        /// The serial number is split over two messages: the text from 0xFF07 (516110) is followed
        /// by the text from 0xFF08 (516111). An exception while waiting for either one yields an
        /// empty string, not a partial serial.
        /// </summary>
        protected string GetSerialNumber()
        {
            try
            {
                var messageNumber1 = _reader.GetResponseMessage(0xFF07);
                var messageNumber2 = _reader.GetResponseMessage(0xFF08);

                return DeviceUtil.GetValue(messageNumber1, 516110) + DeviceUtil.GetValue(messageNumber2, 516111);
            }
            catch (PCANException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the same 0xFF07 message as GetSerialNumber but takes signal 516114.
        /// </summary>
        protected string GetProductMark()
        {
            try
            {
                var messageNumber1 = _reader.GetResponseMessage(0xFF07);
                return DeviceUtil.GetValue(messageNumber1, 516114);
            }
            catch (PCANException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the periodic 0xFF06 message without sending a request and copies the booster and
        /// solenoid counters.
        /// </summary>
        protected ElectrovalveDTO GetElectrovalveLifecycleCounter(bool retry = false)
        {
            try
            {
                ElectrovalveDTO electrovalveDTO = new ElectrovalveDTO();
                IDictionary<int, string> dictionary2 = _reader.GetResponseMessage(0xFF06);

                electrovalveDTO.BoosterCounter = DeviceUtil.GetValue(dictionary2, 516104);
                electrovalveDTO.SolenoidCounter = DeviceUtil.GetValue(dictionary2, 516105);

                return electrovalveDTO;
            }
            catch (PCANException)
            {
                return new ElectrovalveDTO();
            }
        }

        /// <summary>
        /// Five status signals come from one 0xFF05 message; signal 516101 here is the same value
        /// GetLeakage returns.
        /// </summary>
        protected EcuStatusDTO GetEcuState(bool retry = true)
        {
            try
            {
                EcuStatusDTO ecuStatusDTO = new EcuStatusDTO();
                IDictionary<int, string> dictionary2 = _reader.GetResponseMessage(0xFF05, false);

                ecuStatusDTO.PressureBox = DeviceUtil.GetValue(dictionary2, 516102);
                ecuStatusDTO.TemperatureBox = DeviceUtil.GetValue(dictionary2, 516103);
                ecuStatusDTO.InflationRate = DeviceUtil.GetValue(dictionary2, 516101);
                ecuStatusDTO.ErrorBits = DeviceUtil.GetValue(dictionary2, 516109);
                ecuStatusDTO.ElectrovalveErrorState = DeviceUtil.GetValue(dictionary2, 516112);
                return ecuStatusDTO;
            }
            catch (PCANException)
            {
                return new EcuStatusDTO();
            }
        }

        /// <summary>
        /// Uses the flushing read of 0xFF04, so the values come from a message awaited by this
        /// call. GetEolDate reads 516108 from the same message.
        /// </summary>
        protected EolDTO GetEOLData()
        {
            try
            {
                IDictionary<int, string> dictionary = _reader.FlushChannelAndGetResponseMessage(0xFF04);

                EolDTO eolOKDTO = new EolDTO();
                eolOKDTO.EolOKTest = DeviceUtil.GetValue(dictionary, 516106);
                eolOKDTO.EolEventData = DeviceUtil.GetValue(dictionary, 516108);
                eolOKDTO.EolEventCode = DeviceUtil.GetValue(dictionary, 516107);
                return eolOKDTO;
            }
            catch (PCANException)
            {
                return new EolDTO();
            }
        }

        /// <summary>
        /// Builds the date as day-month-year hour:minutes:seconds from 0xFF0A, then checks signal
        /// 516108 of 0xFF04. An empty or "0" value returns the not-realised resource text and the
        /// date is discarded; any other value gives "ID: " plus that value, the localized date
        /// label and the date.
        /// </summary>
        protected string GetEolDate()
        {
            try
            {
                var dataMessage = _reader.GetResponseMessage(0xFF0A, false);
                var day = CustomPad(DeviceUtil.GetValue(dataMessage, 962));
                var month = CustomPad(DeviceUtil.GetValue(dataMessage, 963));
                var year = DeviceUtil.GetValue(dataMessage, 964);
                var hour = CustomPad(DeviceUtil.GetValue(dataMessage, 961));
                var minutes = CustomPad(DeviceUtil.GetValue(dataMessage, 960));
                var seconds = CustomPad(DeviceUtil.GetValue(dataMessage, 959));
                var date = day + "-" + month + "-" + year + " " + hour + ":" + minutes + ":" + seconds;

                dataMessage = _reader.GetResponseMessage(0xFF04, false);
                string eolResult = DeviceUtil.GetValue(dataMessage, 516108);

                if (string.IsNullOrEmpty(eolResult) || eolResult == "0")
                    return Recursos.Resources.EoLNotRealised;

                return "ID: " + eolResult + " - " + Recursos.Resources.Date + " " + date;
            }
            catch (PCANException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same date layout as GetEolDate, but requested with 0xFEE6 through the writer. Only an
        /// empty day yields an empty result; other missing parts leave gaps in the text.
        /// </summary>
        protected string GetEcuDate()
        {
            try
            {
                var dataMessage = _writer.WriteMsgGetResponse(0xFEE6);
                var day = CustomPad(DeviceUtil.GetValue(dataMessage, 962));
                var month = CustomPad(DeviceUtil.GetValue(dataMessage, 963));
                var year = DeviceUtil.GetValue(dataMessage, 964);
                var hour = CustomPad(DeviceUtil.GetValue(dataMessage, 961));
                var minutes = CustomPad(DeviceUtil.GetValue(dataMessage, 960));
                var seconds = CustomPad(DeviceUtil.GetValue(dataMessage, 959));
                if (string.IsNullOrEmpty(day))
                {
                    return string.Empty;
                }
                return day + "-" + month + "-" + year + " " + hour + ":" + minutes + ":" + seconds;
            }
            catch (PCANException)
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Pads only values that parse as a short and are below 10, so "5" becomes "05" while "12",
        /// empty or non-numeric text are returned unchanged.
        /// </summary>
        private string CustomPad(string v)
        {
            if (short.TryParse(v, out short i))
            {
                return i < 10 ? "0" + v : v;
            }
            else
                return v;
        }

        /// <summary>
        /// Uses the flushing read of 0xFEC6; supplyPressure is also the first field
        /// CheckConnectionToIpIQ tests.
        /// </summary>
        protected ElectronicBrakeSystemDTO GetElectronicBrakeSystem()
        {
            try
            {
                IDictionary<int, string> dictionary = _reader.FlushChannelAndGetResponseMessage(0xFEC6);

                ElectronicBrakeSystemDTO electronicBrakeSystemDTO = new ElectronicBrakeSystemDTO();
                electronicBrakeSystemDTO.supplyPressure = DeviceUtil.GetValue(dictionary, 400023);
                electronicBrakeSystemDTO.outputPressure = DeviceUtil.GetValue(dictionary, 400020);
                electronicBrakeSystemDTO.tyrePressureStatus = DeviceUtil.GetValue(dictionary, 400013);
                electronicBrakeSystemDTO.vehiclePneumaticSuplyStatus = DeviceUtil.GetValue(dictionary, 400016);

                return electronicBrakeSystemDTO;
            }
            catch (PCANException)
            {
                return new ElectronicBrakeSystemDTO();
            }
        }



        /// <summary>
        /// Reads 0xFF09; signal 516112 is the same one GetEcuState stores as
        /// ElectrovalveErrorState, here taken from a different message.
        /// </summary>
        protected ElectrovalveStateDTO GetElectrovalveState(bool retry = false)
        {
            try
            {
                ElectrovalveStateDTO electrovalveStateDTO = new ElectrovalveStateDTO();
                IDictionary<int, string> dictionary2 = _reader.GetResponseMessage(0xFF09);

                electrovalveStateDTO.electrovalveState = DeviceUtil.GetValue(dictionary2, 516112);
                electrovalveStateDTO.CanTermination = DeviceUtil.GetValue(dictionary2, 516113);
                return electrovalveStateDTO;
            }
            catch (PCANException)
            {
                return new ElectrovalveStateDTO();
            }
        }

        /// <summary>
        /// Returns signal 168 of message 0xFEF7 as raw text, or empty on a PCANException.
        /// </summary>
        protected string GetPowerSupply(bool retry = false)
        {
            try
            {
                return DeviceUtil.GetValue(_reader.GetResponseMessage(0xFEF7), 168);
            }
            catch (PCANException)
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Uses the flushing read of 0xFE5E; PressureStatus doubles as the third connection probe.
        /// </summary>
        protected RunningGearEquipmentDTO GetRunningGearEquipment()
        {
            try
            {
                IDictionary<int, string> dictionary = _reader.FlushChannelAndGetResponseMessage(0xFE5E);

                RunningGearEquipmentDTO runningGearEquipmentDTO = new RunningGearEquipmentDTO();
                runningGearEquipmentDTO.PressureStatus = DeviceUtil.GetValue(dictionary, 400008);
                runningGearEquipmentDTO.PressureSupplyStatus = DeviceUtil.GetValue(dictionary, 400009);

                return runningGearEquipmentDTO;
            }
            catch (PCANException)
            {
                return new RunningGearEquipmentDTO();
            }

        }

        /// <summary>
        /// First tries a flushing read of 0xFF05. Only if signal 516101 comes back empty does it
        /// wait again with the non-flushing read. An exception in either read gives an empty
        /// string.
        /// </summary>
        protected string GetLeakage(bool retry = true)
        {
            try
            {
                string leakage = DeviceUtil.GetValue(_reader.FlushChannelAndGetResponseMessage(0xFF05), 516101);
                if (string.IsNullOrEmpty(leakage))
                {
                    leakage = DeviceUtil.GetValue(_reader.GetResponseMessage(0xFF05, false), 516101);
                }
                return leakage;
            }
            catch (PCANException)
            {
                return string.Empty;
            }

        }

        //Solicitar Servicio 22 postscan

        protected ServiceResponseDTO RequestTirePressure(bool retry = false)
        {
            try
            {
                ServiceResponseDTO serviceDTO = new ServiceResponseDTO();
                // Read-by-identifier service 0x22 for identifier 0x41. The reply is split into
                // response code (0x1001), identifier (0x1002) and data (0x1003), the same keys the
                // write services below use.
                IDictionary<int, string> dictionary = _writer.WriteMsgGetResponse(Nm257Imp.readDataByteidentifier, 0x22, 0x41);

                serviceDTO.ResponseCode = DeviceUtil.GetValue(dictionary, 0x1001);
                serviceDTO.IdentifierData = DeviceUtil.GetValue(dictionary, 0x1003);
                serviceDTO.Identifier = DeviceUtil.GetValue(dictionary, 0x1002);
                return serviceDTO;
            }
            catch (PCANException)
            {
                return new ServiceResponseDTO();
            }
        }

        // Solicitar Servicio 2E Postscan
        protected ServiceResponseDTO ConfigureTirePressure(float value)
        {

            try
            {
                // Write-by-identifier service 0x2E to identifier 0x41 with the float value; the
                // returned DTO holds the response code, not a confirmed stored value.
                IDictionary<int, string> dictionary = _writer.WriteMsgGetResponse(Nm257Imp.writeDataByteidentifier, 0x2E, 0x41, value);

                ServiceResponseDTO serviceDTO = new ServiceResponseDTO();
                serviceDTO.ResponseCode = DeviceUtil.GetValue(dictionary, 0x1001);
                serviceDTO.IdentifierData = DeviceUtil.GetValue(dictionary, 0x1003);
                serviceDTO.Identifier = DeviceUtil.GetValue(dictionary, 0x1002);
                return serviceDTO;
            }
            catch (PCANException)
            {
                return new ServiceResponseDTO();
            }
        }

        /// <summary>
        /// Same write service as ConfigureTirePressure but to identifier 0x01 with a bool, and the
        /// reply is mapped the same way.
        /// </summary>
        protected ServiceResponseDTO ConfigureCanTermination(bool termination)
        {
            try
            {
                IDictionary<int, string> dictionary = _writer.WriteMsgGetResponse(Nm257Imp.writeDataByteidentifier, 0x2E, 0x01, termination);

                ServiceResponseDTO serviceDTO = new ServiceResponseDTO();
                serviceDTO.ResponseCode = DeviceUtil.GetValue(dictionary, 0x1001);
                serviceDTO.IdentifierData = DeviceUtil.GetValue(dictionary, 0x1003);
                serviceDTO.Identifier = DeviceUtil.GetValue(dictionary, 0x1002);
                return serviceDTO;
            }
            catch (PCANException)
            {
                return new ServiceResponseDTO();
            }
        }
        //Solicitar Servicio 11 Postscan
        protected ServiceResponseDTO RequestReboot()
        {
            try
            {
                // Service 0x11 needs no message builder. Besides the response code it reads signal
                // 0x1000 as PowerDownTime.
                IDictionary<int, string> dictionary = _writer.WriteMsgGetResponse(0x11);

                ServiceResponseDTO serviceDTO = new ServiceResponseDTO();
                serviceDTO.ResponseCode = DeviceUtil.GetValue(dictionary, 0x1001);
                serviceDTO.PowerDownTime = DeviceUtil.GetValue(dictionary, 0x1000);
                return serviceDTO;
            }
            catch (PCANException)
            {
                return new ServiceResponseDTO();
            }
        }

        /// <summary>
        /// Passes the time straight to the writer; only a PCANException is turned into false, so
        /// other failures surface through the writer's own return value.
        /// </summary>
        protected bool writeDateAndTimeMessage(System.DateTime updatedSettedTime)
        {
            try
            {
                return _writer.writeDateAndTimeMessage(updatedSettedTime);
            }
            catch (PCANException)
            {
                return false;
            }
        }
    }
}
