/*
 * Licence contract: keeps the current License, creates a seed file from client data and validates
 * serials and licences.
 */
using BusinessLayer.Model;

namespace BusinessLayer.Interfaces
{
    public interface IAuthBusinessLayer
    {
        License license { get; set; }
        bool CreateSeedFile(ClientData cliente);
        Task<bool> ValidateSerialAsync(string licenseCode);
        Task<bool> ValidateLicenseAsync();
    }
}
