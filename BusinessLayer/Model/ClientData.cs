/*
 * Holds a client's CPUID, name, email, telephone and company details as settable strings; with no
 * constructor, each one stays null until it is assigned.
 */
namespace BusinessLayer.Model
{
    public class ClientData
    {
        public string CPUID { get; set; }
        public string UserName { get; set; }
        public string UserLastName { get; set; } 
        public string UserEmail { get; set; }
        public string Telephone { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
    }
}
