/*
 * Reply with a success flag, a message and an array of Graphpoint values.
 */
using BelveDex.Models.JalreLinModels;

namespace BelveDex.Models.ResponseObjects
{
    public class GraphPointsResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public Graphpoint[] GraphPoints { get; set; }
    }
}
