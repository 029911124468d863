/*
 * One passcode entry: its index, kept as a string, and the value given for it.
 */
namespace BelveDex.Models.BravavelAPI.Login
{
    internal class clsPasscode
    {
        public string passCodeIndex { get; set; }
        public string value { get; set; }
    }
}
