using System;

namespace WP.Data
{
    /// <summary>
    /// Base of the database models keyed by a whole number, with the audit columns.
    /// </summary>
    public class WpDbBase
    {
        public int Id { get; set; }
        public DateTime? CreationDateTime { get; set; }
        public DateTime? LastModifiedDateTime { get; set; }
        public bool Deleted { get; set; }
        public DateTime? DeletedDateTime { get; set; }
    }

    /// <summary>
    /// Base of the database models keyed by a GUID, with the audit columns.
    /// </summary>
    public class WpDbBaseGuid
    {
        public Guid GUID { get; set; }
        public DateTime? CreationDateTime { get; set; }
        public DateTime? LastModifiedDateTime { get; set; }
        public bool Deleted { get; set; }
        public DateTime? DeletedDateTime { get; set; }
    }
}
