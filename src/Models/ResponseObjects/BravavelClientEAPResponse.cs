/*
 * Struct reply with a success flag, a message, an IsEAP flag and an EAP number string.
 */
namespace BelveDex.Models.ResponseObjects
{
    public struct BravavelClientEAPResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public bool IsEAP { get; set; }
        public string EAPNumber { get; set; }
    }
}
