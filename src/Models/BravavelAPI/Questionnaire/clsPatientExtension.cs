namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    /// <summary>
    /// Only one of the value fields is normally set. valueBoolean is nullable so that an unset
    /// value is omitted.
    /// </summary>
    internal class clsPatientExtension
    {
        public string url { get; set; }
        public string valueString { get; set; }
        public bool? valueBoolean { get; set; }
        public clsPatientReference valueReference { get; set; }
    }
}
