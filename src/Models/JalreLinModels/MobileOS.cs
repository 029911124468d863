/*
 * Holds only a device string.
 */
namespace BelveDex.Models.JalreLinModels
{
    public class MobileOS
    {
        public string Device { get; set; }
    }
}
