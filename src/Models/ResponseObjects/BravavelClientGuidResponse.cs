/*
 * Reply with a success flag, a message and a nullable client Guid that stays null when none is
 * set.
 */
using BelveDex.Models.JalreLinModels;
using System;

namespace BelveDex.Models.ResponseObjects
{
    public class BravavelClientGuidResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public Guid? ClientGuid { get; set; }
    }
}
