/*
 * Reports whether a save succeeded, with a message to return.
 */
namespace CrimeSpotterServer.Models
{
    public class PostResponse
    {
        public bool SaveSuccess { get; set; }
        public string ResponseMessage { get; set; }
    }
}
