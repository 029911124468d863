/*
 * Shape of one login step: an auth id, a stage, a header and a list of required passcode entries,
 * each an index and value pair from clsPasscode.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BelveDex.Models.BravavelAPI.Login
{
    internal class clsLoginCredentials
    {
        public string authid { get; set; }
        public string stage { get; set; }
        public string header { get; set; }
        public IEnumerable<clsPasscode> requiredPassCode { get; set; }
    }
}
