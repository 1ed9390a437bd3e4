/*
 * Contract for reading DTCs as the translator's DTO type, reading error bits and clearing DTCs.
 */
using BusinessLayer.Model;

namespace BusinessLayer.Interfaces
{
    public interface IDtcAndEventsBusinessLayer
    {
        List<Nm257Translator.Implements.Nm257Translator.DTCDTO> GetDTCs();
        EcuStatusDTO GetErrorBits();
        bool ResetDTC();
    }
}
