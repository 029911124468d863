/*
 * Struct reply with a success flag, a message and one LegalDocuments record.
 */
using BelveDex.Models.JalreLinModels;

namespace BelveDex.Models.ResponseObjects
{
    public struct LegalDocumentsResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public LegalDocuments legalDocument { get; set; }
    }
}
