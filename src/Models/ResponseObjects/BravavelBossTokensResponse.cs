/*
 * Reply with a success flag, a message and the tokens as one string, using public fields.
 */
namespace BelveDex.Models.ResponseObjects
{
    public class BravavelBossTokensResponse
    {
        public bool Successful;
        public string ResponseMessage;
        public string BossTokens;
    }
}
