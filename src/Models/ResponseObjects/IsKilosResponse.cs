/*
 * Reply with a success flag, a message and an IsKilos flag, as public fields.
 */
namespace BelveDex.Models.ResponseObjects
{
    public class IsKilosResponse
    {
        public bool Successful;
        public string ResponseMessage;

        public bool IsKilos;
    }
}
