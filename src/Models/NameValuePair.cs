/*
 * Holds one name and value string pair, with lowercase property names.
 */
namespace CrimeSpotterServer.Models
{
    public class NameValuePair
    {
        public string name { get; set; }
        public string value { get; set; }
    }
}
