namespace BelveDex.Models.ResponseObjects
{
    /// <summary>
    /// A standard bool & error check reply which can be used with the Api.
    /// </summary>
    public class StandardResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }
    }
}
