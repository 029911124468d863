namespace BelveDex.Droid.Helpers
{
    /// <summary>
    /// Request codes for activities started for a result, so a returning result can be told apart
    /// from the request codes used elsewhere (0 for the photo picker, 9000 for the main screens).
    /// </summary>
    public enum EActivityResultCode
    {
        REQUEST_CODE_NEW_CHALLENGE_ACTIVITY = 1001
    }
}
