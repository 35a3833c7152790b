/*
 * Plain settable record of a license check result; Valid_to and RequestedOn stay strings rather
 * than parsed dates.
 */
namespace SYDENOR.Models
{
    public class License
    {
        public string Message { get; set; }
        public string License_id { get; set; }
        public bool Valid { get; set; }
        public string Valid_to { get; set; }
        public string RequestedOn { get; set; }
    }
}
