/*
 * Contract for reading the main ECU information into a MainInfoDTO.
 */
using BusinessLayer.Model;

namespace BusinessLayer.Interfaces
{
    public interface IMainInfoBusinessLayer
    {
        MainInfoDTO GetMainInfo();
    }
}
