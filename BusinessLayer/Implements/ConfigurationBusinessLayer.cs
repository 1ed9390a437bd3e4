using BusinessLayer.Interfaces;
using DeviceAccess.Interfaces;
using DeviceAccess.Model;
using DeviceAccess.Util;
using Nm257Translator.Implements;
using System;
using System.Collections.Generic;

namespace BusinessLayer.Implements
{
    public class ConfigurationBusinessLayer : BusinessLayerBase, IConfigurationBusinessLayer
    {
        private IWriter _mywriter;
        public ConfigurationBusinessLayer(IWriter writer, IReader reader, Nm257Translator.Implements.Nm257Translator nm257) : base(writer, reader, nm257)
        {
            _mywriter = writer;
        }

        /// <summary>
        /// Writes the given time to the ECU clock. The result reports whether the message was sent;
        /// it does not confirm the ECU stored the time.
        /// </summary>
        public bool ConfigureDate(DateTime updatedSettedTime)
        {

            return writeDateAndTimeMessage(updatedSettedTime);

        }

        /// <summary>
        /// Reads the ECU clock from the 0xFEE6 response. Returns default(DateTime) when the day or
        /// month field is zero or on a PCANException; callers compare to minute precision.
        /// </summary>
        public DateTime GetEcuDate()
        {
            try
            {
                IDictionary<int, string> frames = _mywriter.WriteMsgGetResponse(0xFEE6);
                // Any field that is missing or not numeric parses as 0, so a bad day or month field
                // takes the "no clock" branch below.
                int day = ParseFromString(DeviceUtil.GetValue(frames, 962));
                int month = ParseFromString(DeviceUtil.GetValue(frames, 963));
                int year = ParseFromString(DeviceUtil.GetValue(frames, 964)); ;
                int hour = ParseFromString(DeviceUtil.GetValue(frames, 961));
                int minute = ParseFromString(DeviceUtil.GetValue(frames, 960));
                int second = ParseFromString(DeviceUtil.GetValue(frames, 959));

                // A day or month of zero cannot build a DateTime, so it is treated as "no clock"
                // rather than letting the constructor throw.
                if (day == 0 || month == 0) { return new DateTime(); }


                return new DateTime(year, month, day, hour, minute, second);
            }
            catch (PCANException)
            {
                return new DateTime();
            }
            }
        /// <summary>
        /// Returns 0 for null, empty or non-numeric text, so one bad frame field never throws.
        /// </summary>
        private int ParseFromString(string value)
        {

            if(int.TryParse(value ,out int a))
            {
                return a;
            }

            return 0;
        }
    }
}
