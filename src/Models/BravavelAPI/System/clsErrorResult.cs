/*
 * Error reply with a code, a message and a message id.
 */
namespace BelveDex.Models.BravavelAPI.System
{
    internal class clsErrorResult
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public string MessageId { get; set; }
    }
}
