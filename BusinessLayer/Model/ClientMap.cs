/*
 * Configures CsvHelper to read and write ClientData records, binding each of the seven properties
 * to a CSV column.
 */
using CsvHelper.Configuration;

namespace BusinessLayer.Model
{
    public class ClientMap : ClassMap<ClientData>
    {
        public ClientMap()
        {
            // Header names are given explicitly, so renaming a property does not change the CSV
            // column it reads or writes.
            Map(c => c.CPUID, true).Name("CPUID");
            Map(c => c.UserName, true).Name("UserName");
            Map(c => c.UserLastName, true).Name("UserLastName");
            Map(c => c.UserEmail, true).Name("UserEmail");
            Map(c => c.Telephone, true).Name("Telephone");
            Map(c => c.CompanyName, true).Name("CompanyName");
            Map(c => c.CompanyAddress, true).Name("CompanyAddress");
        }
    }

}
