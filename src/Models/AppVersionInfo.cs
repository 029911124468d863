/*
 * Carries two version strings and a flag marking the current one as latest.
 */
namespace BelveDex.Models
{
    public class AppVersionInfo
    {
        public string CurrentVersion { get; set; }
        public string LatestStoreVersion { get; set; }
        public bool IsLatestVersion { get; set; }
    }
}
