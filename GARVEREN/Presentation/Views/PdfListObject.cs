/*
 * Carries a description string, empty by default, and an integer status.
 */
namespace Presentation.Views
{
    public class PdfListObject
    {
        public string Description { get; set; } = "";
        public int Status { get; set; }
    }
}
