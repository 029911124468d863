/*
 * One legal document in HTML and text form, with a numeric type, update and deleted flags and a
 * last-modified time.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class LegalDocuments
    {
        public Guid GUID { get; set; }
        public string DocumentHTML { get; set; }
        public string DocumentText { get; set; }
        public int DocumentType { get; set; }
        public bool IsUpdate { get; set; }
        public bool Deleted { get; set; }
        public DateTime LastModifiedDateTime { get; set; }
    }
}
