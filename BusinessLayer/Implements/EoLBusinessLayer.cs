/*
 * Runs the end-of-line checks on the ECU and turns each device response into a ResponseEolDTO with
 * a pass flag, an optional numeric value and a message constant. Most methods call the base method
 * of the same name and map its response code: the positive code becomes success, and known
 * negative codes become specific messages. SuccesfulEOLTests and CancelEoLTest share one sequence:
 * parse the license user id, write the PC clock to the ECU and check it back to the minute, write
 * the EOL mark, reboot with retries, then read the EOL data back. The timed tests check USB once
 * per second and fail as soon as it drops.
 */
using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using BusinessLayer.Recursos;
using DeviceAccess;
using DeviceAccess.Interfaces;
using Nm257Translator.Implements;
using Syncfusion.Windows.Forms;
using System;
using System.Configuration;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BusinessLayer.Implements
{
    public class EoLBusinessLayer : BusinessLayerBase, IEoLBusinessLayer
    {
        /// <summary>
        /// Supplies the license whose UserId both EOL closing steps must parse as a ushort before
        /// they write anything to the ECU.
        /// </summary>
        IAuthBusinessLayer _auth;
        /// <summary>
        /// Used only to read the ECU clock back after it is written, for the minute-level check in
        /// the EOL closing steps.
        /// </summary>
        IConfigurationBusinessLayer _configurationBusinessLayer;
        public EoLBusinessLayer(IWriter writer, IReader reader, IConfigurationBusinessLayer configurationBusinessLayer, IAuthBusinessLayer auth, Nm257Translator.Implements.Nm257Translator nm257Imp) : base(writer, reader, nm257Imp)
        {
            _auth = auth;
            _configurationBusinessLayer = configurationBusinessLayer;
        }



        public ResponseEolDTO CheckConnectionToEBS()
        {
            ResponseEolDTO r = new ResponseEolDTO();
            // responseStatus comes straight from the base check; the message is set whatever the
            // status and only describes the failure case.
            r.responseStatus = base.CheckConnectionToEBS();
            r.message = DeviceConstants.CONNECTION_EBS_FAILED;
            return r;
        }
        public ResponseEolDTO CheckFunctionalityOfElecComponents()
        {
            ResponseEolDTO EoL = new ResponseEolDTO();

             // Only an ErrorBits value that parses to an integer above zero fails the check, with
             // ActiveError as the message; empty, non-numeric or zero error bits return the DTO as
             // it was constructed.
             EcuStatusDTO status = GetEcuState(true);         
             int bits = 0;
            if(int.TryParse(status.ErrorBits,out bits))
            {
                if(bits > 0)
                {
                    EoL.responseStatus = false;
                    EoL.message = status.ActiveError;

                }
           
            }





            return EoL;
        }
        public ResponseEolDTO RequestReboot()
        {
            ResponseEolDTO EoL = new ResponseEolDTO();
            // Starts as failed, so a positive "81" reply whose PowerDownTime does not parse still
            // reports failure, with no message.
            EoL.responseStatus= false;
      
                ServiceResponseDTO serviceResponseDTO = base.RequestReboot();
                // The code is compared as the string "81"; any other code goes through int.Parse,
                // which throws FormatException if the code is not numeric.
                if(serviceResponseDTO.ResponseCode.Equals("81")){
                 
                   float powerDown = 0;
                    if(float.TryParse(serviceResponseDTO.PowerDownTime,out powerDown))
                    {
                    EoL.value = powerDown;
                    EoL.responseStatus=true;
                    }
                   
                   
                }
                else
                {
                    if(int.Parse(serviceResponseDTO.ResponseCode) == 18)
                    {   
                        EoL.message=DeviceConstants.SUBFUNCTION_NOT_SUPPORTED;
                        EoL.responseStatus = false;
                    }else if( int.Parse(serviceResponseDTO.ResponseCode) == 34)
                    {
                        EoL.message = DeviceConstants.CONDITIONS_NOT_CORRECT;
                        EoL.responseStatus =false;
                     }else
                    {
                        // Any unlisted code lands here. The EOL closing steps retry their reboot
                        // only on this message, while the two messages above end their reboot loop
                        // at once.
                        EoL.message=DeviceConstants.RESPONSE_NOT_FOUND_EXCEPTION;
                        EoL.responseStatus = false;  
                    }

                }

            return EoL;
        }
        public ResponseEolDTO ConfigureTirePressure(float pressure)
        {
            ResponseEolDTO EoL = new ResponseEolDTO();

            // The pressure is rounded to one decimal before it is sent, and the same rounded value
            // is returned; for example 7.26 becomes 7.3 in both places.
            ServiceResponseDTO serviceResponseDTO = base.ConfigureTirePressure((float)Math.Round(pressure,1));

            if (serviceResponseDTO.ResponseCode.Equals(Convert.ToString((int)SID.WRITEDATA_BY_IDENTIFIER_RESPONSE_POSITIVE_6E_62))) {
                EoL.value =  (float)Math.Round(pressure, 1);
   
                EoL.responseStatus = true;

            }
            else
            {

                // Only the three listed negative codes set a message and a false status; any other
                // code returns the DTO with responseStatus unset and no message.
                if(int.Parse(serviceResponseDTO.ResponseCode) == (int)SID.INCORRECT_MESSAGE_LENGTH_OR_INVALID_FORMAT_NRC_13)
                {
                    EoL.message = DeviceConstants.INCORRECT_MSG_LENGTH_OR_INVALID_FORMAT;
                    EoL.responseStatus = false;
                }else if (int.Parse(serviceResponseDTO.ResponseCode) == (int)SID.REQUEST_OUT_OF_RANGE_NR31)
                {
                    EoL.message = DeviceConstants.REQUEST_OUT_RANGE;
                    EoL.responseStatus = false;
                }else if (int.Parse(serviceResponseDTO.ResponseCode) == (int)SID.WRITE_FAILED_7223)
                {
                    EoL.message = DeviceConstants.GENERAL_PROGRAMMING_FAILURE;
                    EoL.responseStatus = false;
                }

            }

            return EoL;
        }
        public ResponseEolDTO RequestTirePressure(bool retry=false)
        {
            ResponseEolDTO EoL = new ResponseEolDTO();

            // retry is passed straight to the base read.
            ServiceResponseDTO serviceResponseDTO = base.RequestTirePressure(retry);

            // Success uses the same positive-response constant as the write methods.
            // IdentifierData must then parse as a float; otherwise responseStatus stays unset and
            // no value is stored.
            if (serviceResponseDTO.ResponseCode.Equals(Convert.ToString((int)SID.WRITEDATA_BY_IDENTIFIER_RESPONSE_POSITIVE_6E_62)))
            {

                float pressure = 0;

                if (float.TryParse(serviceResponseDTO.IdentifierData, out pressure))
                {
                    EoL.value = pressure;
                    EoL.responseStatus = true;
                }

            }
            else
            {
                EoL.responseStatus = false;
                // Every failure path here sets responseStatus false, and unlisted codes fall back
                // to RESPONSE_NOT_FOUND_EXCEPTION.
                if (int.Parse(serviceResponseDTO.ResponseCode) == (int)SID.INCORRECT_MESSAGE_LENGTH_OR_INVALID_FORMAT_NRC_13)
                {
                    EoL.message = DeviceConstants.INCORRECT_MSG_LENGTH_OR_INVALID_FORMAT;
                }
                else if (int.Parse(serviceResponseDTO.ResponseCode) == (int)SID.REQUEST_OUT_OF_RANGE_NR31)
                {
                    EoL.message = DeviceConstants.REQUEST_OUT_RANGE;
                }
                else
                {
                    EoL.message = DeviceConstants.RESPONSE_NOT_FOUND_EXCEPTION;
                    EoL.responseStatus = false;
                }

             }

            return EoL;
        }
        public ResponseEolDTO ConfigureCanTermination(bool termination)
        {
            ResponseEolDTO EoL = new ResponseEolDTO();

            ServiceResponseDTO serviceResponseDTO = base.ConfigureCanTermination(termination );

            // Uses the same mapping as ConfigureTirePressure: only the positive code sets success,
            // and only three negative codes set a message and a false status.
            if (serviceResponseDTO.ResponseCode.Equals(Convert.ToString((int)SID.WRITEDATA_BY_IDENTIFIER_RESPONSE_POSITIVE_6E_62))) {

                EoL.responseStatus =true;

            }
            else
            {

                if (int.Parse(serviceResponseDTO.ResponseCode) == (int)SID.INCORRECT_MESSAGE_LENGTH_OR_INVALID_FORMAT_NRC_13)
                {
                    EoL.message = DeviceConstants.INCORRECT_MSG_LENGTH_OR_INVALID_FORMAT;
                    EoL.responseStatus = false;
                }
                else if (int.Parse(serviceResponseDTO.ResponseCode) == (int)SID.REQUEST_OUT_OF_RANGE_NR31)
                {
                    EoL.message = DeviceConstants.REQUEST_OUT_RANGE;
                    EoL.responseStatus = false;
                }
                else if (int.Parse(serviceResponseDTO.ResponseCode) == (int)SID.WRITE_FAILED_7223)
                {
                    EoL.message = DeviceConstants.GENERAL_PROGRAMMING_FAILURE;
                    EoL.responseStatus = false;
                }
            }

        
            return EoL;
        }
        public async Task<ResponseEolDTO> LeaksAndPressureTest()
        {

            // First phase: 20 one-second waits before the starting pressure is read, returning
            // ConnectionFailed as soon as USB is lost.
            for(int i=0;i<20;i++)
            {
                if (!CheckConnectionUSB()) { return new  ResponseEolDTO () { responseStatus = false, message = Resources.ConnectionFailed }; }
                await Task.Delay(1000);
            }

            ResponseEolDTO response = new ResponseEolDTO();
            ElectronicBrakeSystemDTO electronycA = GetElectronicBrakeSystem();
            float PressureA = 1;

            // A non-numeric outputPressure ends the test as a connection failure before the long
            // wait begins.
            if (!float.TryParse(electronycA.outputPressure, out PressureA))
            {
                response.responseStatus = false;
                response.message = DeviceConstants.CONNECTION_FAILED;
                return response;

            }


            // Second phase: 100 more seconds, checked once per second, before the end pressure is
            // read.
            for (int i = 0; i < 100; i++)
            {
                if (!CheckConnectionUSB()) { return new ResponseEolDTO() { responseStatus = false, message = Resources.ConnectionFailed }; }
                await Task.Delay(1000);
            }


            ElectronicBrakeSystemDTO electronycB = GetElectronicBrakeSystem();
            float PressureB = 1;

            if (!float.TryParse(electronycB.outputPressure, out PressureB))
            {
                response.responseStatus = false;
                response.message = DeviceConstants.CONNECTION_FAILED;
                return response;

            }

            // DeltaP is the allowed change in percent. It is read from the DeltaP app setting and
            // defaults to 1 when the setting is missing or not a float.
            string configValue = ConfigurationManager.AppSettings["DeltaP"];
            float DeltaP;
            if (!float.TryParse(configValue, out DeltaP))
            {

                DeltaP = 1;
            }


            // Relative change from start to end, in percent, rounded to two places. A start of 8.0
            // and an end of 7.9 give |(7.9-8.0)/8.0*100| = 1.25, which fails the default DeltaP of
            // 1. A start of 0 gives NaN when the end is also 0, and infinity otherwise.
            float Porcentaje = (float)Math.Round(Math.Abs((PressureB - PressureA) / PressureA * 100), 2);

            // NaN compares false against DeltaP, so a NaN result also fails here.
            response.responseStatus = Porcentaje <= DeltaP;




            // Any failure shows a blocking warning dialog with both pressures and the difference;
            // NaN is shown as 100 %.
            if (Porcentaje > DeltaP || float.IsNaN(Porcentaje))
            {
                if (float.IsNaN(Porcentaje))
                {
                    Porcentaje = 100;
                }

                MessageBoxAdv.Show($"{Resources.STARTPressure} {PressureA} BAR\r\n {Resources.ENDPressure} {PressureB} BAR\r\n" +
                       $" {Resources.Difference} {Porcentaje.ToString("0.00")} %", Resources.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }




          

            // The message is set on pass and on fail alike.
            response.message = DeviceConstants.OUTPUT_PRESSURE_DIFFERENCE;

            return response;
        }
        public ResponseEolDTO CancelEoLTest()
        {
            ResponseEolDTO EoL = new ResponseEolDTO();
           ushort userId = 1;
              // The license UserId must parse as a ushort; the parsed id is the one CancelEOL
              // writes.
              if(!ushort.TryParse(_auth.license.UserId,out userId))
            {

                EoL.responseStatus = false;
                EoL.message = DeviceConstants.LICENCE_INVALID_FORMAT;
                return EoL;
             }

            // Writes the PC time to the ECU, waits 50 ms and reads the ECU clock back. If the two
            // do not match to the minute, the method stops with LICENCE_DONT_SAVED before any EOL
            // write.
            DateTime fechaAntes = DateTime.Now;

           writeDateAndTimeMessage(fechaAntes);

            Thread.Sleep(50);
            
            DateTime fechaahora = _configurationBusinessLayer.GetEcuDate();
            // If the PC time was at second 59, the minute may change between write and read; for
            // example, written at 10:15:59 and read back as 10:16:00. Waiting 1.1 s and taking
            // both times again puts both in the new minute. A default DateTime from GetEcuDate
            // never matches.
            if(fechaAntes.Second >= 59)
            {
                Thread.Sleep(1100);
                fechaAntes = DateTime.Now;
                fechaahora = _configurationBusinessLayer.GetEcuDate();
            }
            // Seconds are set to zero on both sides, so only year through minute are compared.
            DateTime f1 = new DateTime(fechaAntes.Year, fechaAntes.Month, fechaAntes.Day, fechaAntes.Hour, fechaAntes.Minute, 0);
            DateTime f2 = new DateTime(fechaahora.Year, fechaahora.Month, fechaahora.Day, fechaahora.Hour, fechaahora.Minute, 0);
            if (DateTime.Compare(f1, f2) != 0)
            { 

                EoL.responseStatus = false;
                EoL.message = DeviceConstants.LICENCE_DONT_SAVED;
                return EoL;
            }
            

            // CancelEOL runs only after the clock check passes; a false result stops before any
            // reboot.
            if(!CancelEOL(userId))
            {
                EoL.responseStatus = false;
                EoL.message = DeviceConstants.LICENCE_DONT_SAVED;
                return EoL;
            }

           
            int maxAttempt = 3;
            int attempt = 0;
            //Nos salimos cuando a onceste respuesta sin resetear entre medio
            ResponseEolDTO responseEolDTO = new ResponseEolDTO();
             // Sends up to four reboot requests (attempt 0 to 3). A RESPONSE_NOT_FOUND_EXCEPTION
             // reply waits 4.2 s and retries, and is returned after the last try. Any other
             // failure is returned at once. Success waits 4.2 s and leaves the loop.
             for (attempt = 0; attempt <= maxAttempt; attempt++)
            {
                responseEolDTO = RequestReboot();
                if (responseEolDTO.responseStatus == false)
                {
                    if (responseEolDTO.message == DeviceConstants.RESPONSE_NOT_FOUND_EXCEPTION)
                    {
                        Thread.Sleep(4200);
                        if (attempt == maxAttempt) return responseEolDTO;
                    }
                    else
                    {
                        return responseEolDTO;
                    }
                }
                else
                {
                    Thread.Sleep(4200);
                    break;
                }
            }
           
            int maxReadAttempt = 3;
            int readAttempt = 0;
            float value = 0;
            float val = 0;


            // Reads the EOL data up to three times. Only an unparsable EolOKTest causes a retry;
            // once it parses, the loop ends either way. After three unparsable reads the result is
            // failure with no message.
            for (readAttempt = 0; readAttempt < maxReadAttempt; readAttempt++)
            {
                EolDTO responseStaticDTO = GetEOLData();
                if (float.TryParse(responseStaticDTO.EolOKTest, out val))
                {
                    //Si no nos han hecho el EOL terminamos ya tenemos el error

                    if (val == 1)
                    {
                        // An EolOKTest of 1 passes, with EolEventData as the value, or 0 when that
                        // does not parse; any other number fails with value 0.
                        float.TryParse(responseStaticDTO.EolEventData, out value);


                        EoL.value = value;
                        EoL.responseStatus = true;
                        break;

                    }
                    else
                    {

                        EoL.value = value;
                        EoL.responseStatus = false;
                        break;

                    }
                }
                EoL.responseStatus = false;
            }



            
            return EoL;


        }
        public ResponseEolDTO SuccesfulEOLTests()
        {
            ResponseEolDTO EoL = new ResponseEolDTO();
            ushort userId = 1;
            if (!ushort.TryParse(_auth.license.UserId, out userId))
            {

                EoL.responseStatus = false;
                EoL.message = DeviceConstants.LICENCE_INVALID_FORMAT;
                return EoL;
            }

                     

            
   
            bool configurable;
            // The setEOL app setting decides whether SetEOL is written; a missing or non-boolean
            // setting means false. The clock check, reboot and EOL read-back still run either way.
            string config = ConfigurationManager.AppSettings["setEOL"];
            if (!bool.TryParse(config, out configurable))
            {

                configurable = false;
            }



            // Uses the same clock write and minute-level read-back as CancelEoLTest, including the
            // second-59 handling.
            DateTime fechaAntes = DateTime.Now;

            writeDateAndTimeMessage(fechaAntes);

            Thread.Sleep(50);

            DateTime fechaahora = _configurationBusinessLayer.GetEcuDate();
            if (fechaAntes.Second >= 59)
            {
                Thread.Sleep(1100);
                fechaAntes = DateTime.Now;
                fechaahora = _configurationBusinessLayer.GetEcuDate();
            }
            DateTime f1 = new DateTime(fechaAntes.Year, fechaAntes.Month, fechaAntes.Day, fechaAntes.Hour, fechaAntes.Minute, 0);
            DateTime f2 = new DateTime(fechaahora.Year, fechaahora.Month, fechaahora.Day, fechaahora.Hour, fechaahora.Minute, 0);
            if (DateTime.Compare(f1, f2) != 0)
            {

                EoL.responseStatus = false;
                EoL.message = DeviceConstants.LICENCE_DONT_SAVED;
                return EoL;
            }


            if (configurable)
            {
                if (!SetEOL(userId))
                {
                    EoL.responseStatus = false;
                    EoL.message = DeviceConstants.LICENCE_DONT_SAVED;
                    return EoL;
                }
            }


            int maxAttempt = 3;
            int attempt = 0;
            //Nos salimos cuando a onceste respuesta sin resetear entre medio
            ResponseEolDTO responseEolDTO = new ResponseEolDTO();
            // Follows the same reboot retry rules as CancelEoLTest: up to four requests, retrying
            // only on RESPONSE_NOT_FOUND_EXCEPTION, with 4.2 s waits.
            for (attempt = 0; attempt <= maxAttempt; attempt++)
            {
                responseEolDTO = RequestReboot();
                if (responseEolDTO.responseStatus == false)
                {
                    if (responseEolDTO.message == DeviceConstants.RESPONSE_NOT_FOUND_EXCEPTION)
                    {
                        Thread.Sleep(4200);
                        if (attempt == maxAttempt) return responseEolDTO;
                    }
                    else
                    {
                        return responseEolDTO;
                    }
                }
                else
                {
                    Thread.Sleep(4200);
                    break;
                }
            }

            int maxReadAttempt = 3;
            int readAttempt = 0;
            

            float value = 0;
            float val = 0;


            // Follows the same read-back rules: up to three reads, retried only while EolOKTest
            // does not parse.
            for (readAttempt = 0; readAttempt < maxReadAttempt; readAttempt++)
            {
                EolDTO responseStaticDTO = GetEOLData();
                if (float.TryParse(responseStaticDTO.EolOKTest, out val))
                {
                    //Si no nos han hecho el EOL terminamos ya tenemos el error

                    if (val == 1)
                    {
                    
                        //si EOL ya hecho puede decrementar y por lo tanto causar errores que nos han echo EOL y perdemos el valor que es lo normal ya que no puede decrementar porque el EOL ya hecho 
                        float.TryParse(responseStaticDTO.EolEventData, out value);

                
                        EoL.value = value;
                        EoL.responseStatus = true;
                        break;
                        
                    }
                    else
                    {
                        
                        EoL.value = value;
                        EoL.responseStatus = false;
                        break;
                      
                    }
                }
                 EoL.responseStatus = false;
            }
                        

            return EoL;
        }
        public ResponseEolDTO CheckConnectionToIpIQ()
        {
            ResponseEolDTO r = new ResponseEolDTO();
            // The message is set whatever the status, as in CheckConnectionToEBS.
            r.responseStatus = base.CheckConnectionToIpIQ();
            r.message = DeviceConstants.CONNECTION_FAILED ;
            return r;
        }
        ResponseEolDTO IEoLBusinessLayer.TurnOffInflation()
        {
            ResponseEolDTO r = new ResponseEolDTO();
            // Inside this explicit interface implementation, the unqualified call resolves to the
            // base class method that returns bool, not back to this method.
            r.responseStatus = TurnOffInflation();
            r.message = DeviceConstants.CONNECTION_FAILED;
            return r;
        }
        /// <summary>
        /// Turns inflation on, waits 20 s, then polls once per second for up to 160 s until
        /// tyrePressureStatus is "1". Inflation is then turned off whether or not that status was
        /// reached; the check passes only if it was reached and the turn-off was sent.
        /// </summary>
        async Task<ResponseEolDTO> IEoLBusinessLayer.TurnOnInflationAndCheckPressure()
        {
            ResponseEolDTO response = new ResponseEolDTO() { responseStatus = false }; // inflation not turned on: failed
            bool reached = false;

            if (TurnOnInflation())
            {
                // Losing USB in either wait returns ConnectionFailed at once, before
                // TurnOffInflation is called.
                for (int i = 0; i < 20; i++)
                {
                    if (!CheckConnectionUSB()) { return new ResponseEolDTO() { responseStatus = false, message = Resources.ConnectionFailed }; }
                    await Task.Delay(1000);
                }
                for (int i = 0; i < 160; i++)
                {

                    if (!CheckConnectionUSB()) { return new ResponseEolDTO() { responseStatus = false, message = Resources.ConnectionFailed }; }
                    var Ebs =  GetElectronicBrakeSystem();
                    if (Ebs.tyrePressureStatus == "1") { reached = true; break; }
                    await Task.Delay(1000);
                }

                // Passing needs both a successful turn-off and the reached status. The message is
                // CONNECTION_FAILED when the status was reached and TYRE_PRESSURE_NOT_REACHED
                // otherwise.
                response.responseStatus = TurnOffInflation() && reached;
                response.message = reached ? DeviceConstants.CONNECTION_FAILED : DeviceConstants.TYRE_PRESSURE_NOT_REACHED;
            }
            



            return response;
        }
    }
}
