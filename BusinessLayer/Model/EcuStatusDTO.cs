/*
 * Holds the fields of one ECU status telegram as text and decodes the ErrorBits field into fault
 * flags. ErrorBits is read as a decimal integer, expanded to 32 binary digits and reversed, so
 * array index i is the bit worth 2^i. ActiveError runs every set bit through TranslateError to
 * build a list of messages. checkErrorBit tests a single bit in the same order. Any ErrorBits text
 * that does not parse gives an empty bit array, which means no active errors.
 */
using BusinessLayer.Recursos;

namespace BusinessLayer.Model
{
    public class EcuStatusDTO
    {
        /*
         * EcuStatus is not implemented in TPMS ECU
         * ErrorBits register in the telegram at position 10
         * <ecuFrames Id="EndOfLineManagment">
         *     <ecuFrame Codecomand="F" TelType="II" DataLength="0A" RW="R" MemType="RAM" AdressRegister="21441" TotalLength="A" DataType="LeftAlignedHex" VirtualAddress="True">
         *       <telegram>
         *         <dataTelPos Id="PressureBox" Type="BitArray" Offset="0" Gain="1" Decimal="0" />
         *         <dataTelPos Id="TemperatureBox" Type="BitArray" Offset="1" Gain="1" Decimal="0" />
         *         <dataTelPos Id="ErrorBits" Type="BitArray" Offset="2" Gain="1" Decimal="0" />
         *         <dataTelPos Id="InflationRate" Type="BitArray" Offset="3" Gain="1" Decimal="0" />
         *         <dataTelPos Id="ElectrovalveErrorState" Type="BitArray" Offset="4" Gain="1" Decimal="0" />
         *         <dataTelPos Id="Data4" Type="BitArray" Offset="5" Gain="1" Decimal="0" />
         *         <dataTelPos Id="Data5" Type="BitArray" Offset="6" Gain="1" Decimal="0" />
         *         <dataTelPos Id="Data6" Type="BitArray" Offset="7" Gain="1" Decimal="0" />
         *         <dataTelPos Id="Data7" Type="BitArray" Offset="8" Gain="1" Decimal="0" />
         *       </telegram>
         *     </ecuFrame
         *   </ecuFrames>
         */

        public string PressureBox { get; set; }
        public string TemperatureBox { get; set; }
        /// <summary>
        /// Holds decimal integer text such as "5", not a binary string; getErrorBitsOnArray parses
        /// it in base 10 before taking the bits.
        /// </summary>
        public string ErrorBits { get; set; }
        public string InflationRate { get; set; }
        public string ElectrovalveErrorState { get; set; }
        /// <summary>
        /// Data4 to Data7 are not set by the constructor, so they stay null until assigned.
        /// </summary>
        public string Data4 { get; set; }
        public string Data5 { get; set; }
        public string Data6 { get; set; }
        public string Data7 { get; set; }

        /*
         *  <dataTelPos Id="ErrorBits" Type="BitArray" Offset="2" Gain="1" Decimal="0" Mask="" EnumMap="
         *  0=Low inlet pressure?
            1=Electrovalve circuit open 
            2=Electrovalve circuit current out of range 
            3=Inlet pressure sensor, signal amplitude lesser than minimum 
            4=Outlet pressure sensor, signal amplitude lesser than minimum 
            5=Inlet pressure sensor, signal amplitude greater than maximum
            6=Outlet pressure sensor, signal amplitude greater than maximum
            7=Circuit voltage source below threshold 
            8=Circuit voltage source below threshold 
            9=Internal power supply error 
            10=Internal power supply error 
            11=Internal power supply error 
            12=Booster stuck actuator 
            13=Electrovalve circuit open 
            14=Broken air network or burst tyre?
            15=Magnetic sensor, signal amplitude lesser than minimum 
            16=Magnetic sensor, signal amplitude greater than maximum
            17=ECU temperature internal electronic failure?
            18=ECU temperature sensor, signal amplitude greater than maximum
            19=Pressure box, signal amplitude greater than maximum
            20=No CAN communication?(missing message)
            21=No CAN communication?(bus failure , missing signal message)
            22=Booster fluid leak or seal failure?
            23-31=Spare
        "
        */
        private string TranslateError(int position)
        {
            // The position is a bit index counted from the least significant bit. Some bits share
            // a message: 1 and 13 both give ElectroValveCircuitOpen, and 9 to 11 all give
            // InternalPowerSupplyError.
            switch (position)
            {
                case 0:
                    return Resources.LowInletPressure;
                case 1:
                    return Resources.ElectroValveCircuitOpen;
                case 2:
                    return Resources.ElectroValveCircuitCurrentOutOfRange;
                case 3:
                    return Resources.InletPressureSensorSignalAmplitudeLTMinimun;
                case 4:
                    return Resources.OutletPressureSensorSignalAmplitudeLTMinimum;
                case 5:
                    return Resources.InletPressureSensorSignalAmplitudeGTMaximum;
                case 6:
                    return Resources.OutletPressureSensorSignalAmplitudeGTMaximum;
                case 7:
                    return Resources.SourceVoltage12CircuitVoltageBelowThreshold;
                case 8:
                    return Resources.SourceVoltage24CircuitVoltageBelowThreshold;
                case 9:
                    return Resources.InternalPowerSupplyError;
                case 10:
                    return Resources.InternalPowerSupplyError;
                case 11:
                    return Resources.InternalPowerSupplyError;
                case 12:
                    return Resources.BoosterActuatorStuck;
                case 13:
                    return Resources.ElectroValveCircuitOpen;
                case 14:
                    return Resources.Brokenairnetworkorbursttyre;
                case 15:
                    return Resources.MagneticSensorSignalAmplitudeMinimum;
                case 16:
                    return Resources.MagneticSensorSignalAmplitudeMaximum;
                case 17:
                    return Resources.ECUTemperatureInternalElectronicFailure;
                case 18:
                    return Resources.ECUTemperatureSignalAmplitudeGTMaximum;
                case 19:
                    return Resources.PressureBoxSignalAmplitudeMaximum;
                case 20:
                    return Resources.CANCommunicationMissingMessage;
                case 21:
                    return Resources.CANCommunicationBusSignalMessageFailure;
                case 22:
                    return Resources.BoosterFluidLeakorSealFailure;
                // Spare bits 23 to 31 fall through to the default and give an empty string.
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                default:
                    return string.Empty;
            }
        }

        public string ActiveError
        {
            get
            {
                // Example: ErrorBits "5" sets bits 0 and 2, so the result is the LowInletPressure
                // message, "\r", the ElectroValveCircuitCurrentOutOfRange message and "\r". Every
                // message, including the last, ends with the separator, and an unparsable
                // ErrorBits gives an empty string.
                string errors = string.Empty;
                string rowSeparator = "\r";

                var currentErrors = getErrorBitsOnArray();

                // The binary string has the most significant bit first, so it is reversed to make
                // index i match the bit worth 2^i, which is the numbering TranslateError expects.
                var errorsReversedArray = currentErrors.Reverse().ToArray();



                for (int i = 0; i < errorsReversedArray.Length; i++)
                {
                    // A set spare bit (23 to 31) still appends the separator, because
                    // TranslateError returns an empty string for it.
                    if (errorsReversedArray[i].Equals('1'))
                        errors += TranslateError(i) + rowSeparator;
                }

                return errors;
            }
        }

        private char[] getErrorBitsOnArray()
        {
            try
            {
                // Example: "5" becomes "101", is padded to 32 characters and ends in "101". A
                // negative value such as "-1" already comes back as 32 two's-complement digits,
                // all '1', so padding leaves it unchanged.
                return Convert.ToString(Convert.ToInt32(this.ErrorBits, 10), 2).PadLeft(32, '0').ToCharArray();
            }
            catch (ArgumentException)
            {
                // The empty string set by the constructor lands in the FormatException case.
                // Values above Int32.MaxValue land in the OverflowException case. In every failure
                // case callers get an empty array, not an exception.
                return new char[0];
            }
            catch (System.FormatException)
            {
                return new char[0];
            }
            catch (OverflowException)
            {
                return new char[0];
            }
        }


        /// <summary>
        /// Uses the same reversed bit order as ActiveError. It returns false for an empty bit array
        /// and for positions outside 0 to 31.
        /// </summary>
        public bool checkErrorBit(int position)
        {
            var errorBits = getErrorBitsOnArray();

            if (errorBits != null)
            {
                errorBits = errorBits.Reverse().ToArray();

                // Asking for position 7 or 8 returns true if either bit is set. For example,
                // ErrorBits "256" sets only bit 8, but checkErrorBit(7) still returns true.
                if (errorBits.Length == 0)
                    return false;
                else
                if (position < 0 || position >= errorBits.Length)
                    return false;
                else
                /* Positions 7 and 8 indicate the same service error */
                if (position == 7 || position == 8)
                    return (errorBits[7] == '1' || errorBits[8] == '1');
                else
                if (errorBits[position] == '0')
                    return false;

                // Reached only when the requested bit is '1', or, for positions 7 and 8, through
                // the earlier return.
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Sets the main fields to empty strings, so a new instance reports no errors until
        /// ErrorBits is given a number.
        /// </summary>
        public EcuStatusDTO()
        {
            PressureBox = string.Empty;
            TemperatureBox = string.Empty;
            ErrorBits = string.Empty;
            InflationRate = string.Empty;
            ElectrovalveErrorState = string.Empty;

        }
    }
}
