/*
 * GetMainInfo returns a newly constructed MainInfoDTO with no fields set by this class.
 */
using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using DeviceAccess.Interfaces;
using Nm257Translator.Implements;
using System.Linq;

namespace BusinessLayer.Implements
{
    public class MainInfoBusinessLayer: BusinessLayerBase, IMainInfoBusinessLayer
    {
        public MainInfoBusinessLayer(IWriter writer, IReader reader, Nm257Translator.Implements.Nm257Translator nm257) : base(writer, reader, nm257) { }

        public MainInfoDTO  GetMainInfo()
        {
            MainInfoDTO  main= new MainInfoDTO();

            return main;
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
    }
}
