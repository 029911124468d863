/*
 * Reply with a success flag, a message and a list of Signposting items.
 */
using System.Collections.Generic;

namespace BelveDex.Models.ResponseObjects
{
    public class BravavelSignpostingResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public List<Signposting> SignPosting { get; set; }
    }
}
