// Stand-in for the Plugin.StoreReview package (an app-store service): it records each review
// request and does nothing else.
using System.Threading.Tasks;

namespace Plugin.StoreReview
{
    public static class CrossStoreReview
    {
        public static StoreReviewImplementation Current { get; } = new StoreReviewImplementation();
    }

    public class StoreReviewImplementation
    {
        /// <summary>How many reviews were asked for, read by the phone and the tests.</summary>
        public int RequestCount { get; set; }

        public Task<bool> RequestReview(bool testMode)
        {
            RequestCount++;
            return Task.FromResult(false);
        }
    }
}
