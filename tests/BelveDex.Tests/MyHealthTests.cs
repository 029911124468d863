/*
 * Drives the signed-in member's phone through the options menu and the activity tiles, then checks
 * what reached the test server's state and what the screens show. Each test starts from its own
 * fresh start, signs in through TestSetup, acts with Menu, Type and Tap, and calls WaitIdle before
 * it reads any result. Stored sums one day's measurements of a type, and TrackerPlot takes the
 * OxyPlot model out of the tracker screen, so plotted points can be compared with server data. A
 * test that changes the thread's culture puts it back before it returns.
 */
using System;
using System.Globalization;
using System.Linq;
using Android.Host;
using Android.Views;
using BelveDex.Droid;
using BelveDex.Services;
using OxyPlot.Axes;
using OxyPlot.Series;
using Plugin.StoreReview;
using Xunit;
using static BelveDex.Tests.TestSetup;

namespace BelveDex.Tests
{
    /// <summary>
    /// My Health, its trackers, the weight screen and the lifestyle logs as Ann uses them on the
    /// phone, reached from the options menu and the activity tiles, against the stand-in server.
    /// </summary>
    public class MyHealthTests
    {
        /// <summary>
        /// Email of the member whose weights, measurements and profile the tests read back from the
        /// server state.
        /// </summary>
        const string Ann = "ann@example.com";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test runs after its own FreshStart
        /// and sees no data left by another.
        /// </summary>
        public MyHealthTests() => TestSetup.FreshStart();

        /// <summary>
        /// Passing the same day as both ends of the range limits the sum to that one day. An empty
        /// result sums to 0, and two entries on one day add together.
        /// </summary>
        static decimal Stored(string strType, DateTime dtDay) =>
            TestSetup.Server.State.MeasurementsFor(Ann, strType, dtDay, dtDay).Sum(m => m.Value);

        /// <summary>
        /// A row with a null pounds value is the kilogram case. In the other row, 11 st 4 lb is 158
        /// lb, about 71.67 kg, so 71.7 is expected in storage and the stones-and-pounds text on the
        /// tile.
        /// </summary>
        [Theory]
        [InlineData("Kilograms", "72.5", null, "72.5Kg", 72.5)]
        [InlineData("Stones_And_Pounds", "11", "4", "11st 4lbs", 71.7)]
        public void WeightIsStoredInTheMembersUnitsAndShownOnMyHealth(string strMode, string strFirst, string strPounds, string strShown, decimal dKilos)
        {
            // The mode is set before signing in, so the weight screen opens in that unit.
            TestSetup.Server.State.MassModes[Ann] = strMode;
            var phone = TestSetup.SignIn();
            Assert.True(phone.Menu("action_recordweight"));
            // In kilograms the stones box must be absent, not merely empty.
            if (strPounds == null)
            {
                Assert.Null(phone.Find("StonesTextEdit"));
                Assert.True(phone.Type("KilosTextEdit", strFirst));
            }
            else
            {
                Assert.True(phone.Type("StonesTextEdit", strFirst));
                Assert.True(phone.Type("PoundsTextEdit", strPounds));
            }
            Assert.True(phone.Tap("btnCoreWeightSave"));
            Assert.True(phone.WaitIdle());

            // After the save the app must be back on the main activity, whose weight tile shows
            // the value in the member's unit.
            Assert.IsType<MainActivity>(phone.Current);
            Assert.Equal(dKilos, TestSetup.Server.State.Weights.Single(w => w.Email == Ann).Kilos);
            Assert.Equal(strShown, TextOf(phone, "txtWeightConnectText"));
        }

        /// <summary>
        /// Under a culture that uses a comma for decimals, the typed point must stay in the box and
        /// reach the server as exactly 50.5.
        /// </summary>
        [Fact]
        public void KilosTypedWithAPointAreStoredAsTypedWhereACommaMarksDecimals()
        {
            var phone = TestSetup.SignIn();
            // The current culture is saved here and restored in finally, even when an assertion
            // throws, so later tests keep the original culture.
            var culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Assert.True(phone.Menu("action_recordweight"));
                Assert.True(phone.Type("KilosTextEdit", "50.5"));
                Assert.Equal("50.5", TextOf(phone, "KilosTextEdit"));
                Assert.True(phone.Tap("btnCoreWeightSave"));
                Assert.True(phone.WaitIdle());
                Assert.Equal(50.5m, TestSetup.Server.State.Weights.Single(w => w.Email == Ann).Kilos);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Seeds a run 40 days back and exercise both today and 40 days back, so the one-month
        /// period leaves the old entries out while three months and all time take them in.
        /// </summary>
        [Fact]
        public void LoggedRunAndTrackerPointsFollowTheChosenPeriod()
        {
            // Forty days ago lies outside one month back from today but inside three months, which
            // is what tells the periods apart below.
            DateTime dtOld = DateTime.Today.AddDays(-40);
            TestSetup.Server.State.StoreMeasurement(Ann, "Run", 4m, dtOld, false);
            TestSetup.Server.State.StoreMeasurement(Ann, "Exercise", 25m, DateTime.Today, false);
            TestSetup.Server.State.StoreMeasurement(Ann, "Exercise", 45m, dtOld, false);
            var phone = TestSetup.SignIn();

            Assert.True(phone.Menu("action_logrun"));
            Assert.True(phone.Type("EditRun", "2.5"));
            Assert.True(phone.Tap("ButtonSave"));
            Assert.True(phone.WaitIdle());
            Assert.IsType<MainActivity>(phone.Current);
            // Only the run logged today counts. The seeded run is on another day.
            Assert.Equal(2.5m, Stored("Run", DateTime.Today));

            // The run, as the trackers fetch points: today's total for one month, the older run only for three.
            var one = UserProfileService.FetchGraphData("run", Common.eTime.one).GraphPoints;
            var three = UserProfileService.FetchGraphData("run", Common.eTime.three).GraphPoints;
            // Points are keyed by day and carry the total as a float, so 2.5m comes back as 2.5f.
            Assert.Equal(2.5f, one.Single(p => p.TestDateTime == DateTime.Today).Value1);
            Assert.DoesNotContain(one, p => p.TestDateTime == dtOld);
            Assert.Equal(4f, three.Single(p => p.TestDateTime == dtOld).Value1);

            // The exercise tile's tracker draws its stored minutes for the chosen period.
            Assert.True(phone.Tap("imgExerciseConnectImage"));
            Assert.True(phone.WaitIdle());
            // btnAll pairs with 0 months, which the expected range below turns into
            // DateTime.MinValue so every stored entry counts.
            foreach (var (strButton, intMonths) in new[] { ("btn1mth", 1), ("btn3mths", 3), ("btnAll", 0) })
            {
                // The screen dump is the failure message, so a missing button shows what was on
                // screen.
                Assert.True(phone.Tap(strButton), phone.Screen());
                Assert.True(phone.WaitIdle());
                var plot = (OxyPlot.Xamarin.Android.PlotView)((ViewGroup)phone.Find("#100")).GetChildAt(0);
                // Each point is drawn a day before its date.
                var drawn = plot.Model.Series.OfType<DataPointSeries>().Single().Points.Select(p => DateTimeAxis.ToDateTime(p.X).AddDays(1).Date).ToList();
                // The expected days come from the server for the same window the button picks.
                // With one month, AddMonths(-1) leaves the entry 40 days back out of the range.
                var expected = TestSetup.Server.State.MeasurementsFor(Ann, "Exercise", intMonths == 0 ? DateTime.MinValue : DateTime.Today.AddMonths(-intMonths), DateTime.Today);
                // Sequence equality compares element by element, so the series must list the days
                // in the order the server returns them.
                Assert.Equal(expected.Select(m => m.Day), drawn);
                Assert.Contains(DateTime.Today, drawn);
                // True for three months and all time, false only for one month.
                Assert.Equal(intMonths != 1, drawn.Contains(dtOld));
            }
        }

        /// <summary>
        /// The tracker's plot view is the first child of the view with id #100, and its model
        /// carries the axes and the series.
        /// </summary>
        static OxyPlot.PlotModel TrackerPlot(PhoneHost phone) =>
            ((OxyPlot.Xamarin.Android.PlotView)((ViewGroup)phone.Find("#100")).GetChildAt(0)).Model;

        /// <summary>
        /// Checks the date axis once with no data and once with two points, one of them zero. It
        /// then renders the model so any plot error gets recorded.
        /// </summary>
        [Fact]
        public void TrackerAxesHoldTheChosenPeriodAndEveryPoint()
        {
            var phone = TestSetup.SignIn();
            // No exercise yet: the date axis spans the month chosen.
            Assert.True(phone.Tap("imgExerciseConnectImage"));
            Assert.True(phone.WaitIdle());
            Assert.True(phone.Tap("btn1mth"));
            Assert.True(phone.WaitIdle());
            // Axes[0] is read as the date axis. Its minimum, turned back into a date, must be
            // exactly one month before today.
            Assert.Equal(DateTime.Today.AddMonths(-1), DateTimeAxis.ToDateTime(TrackerPlot(phone).Axes[0].Minimum).Date);
            // Leaving and reopening the tracker makes it read the measurements stored below.
            phone.Back();
            Assert.True(phone.WaitIdle());

            // A day without exercise, then 35 minutes: both days lie on the axis, and the graph draws.
            TestSetup.Server.State.StoreMeasurement(Ann, "Exercise", 0m, DateTime.Today.AddDays(-10), false);
            TestSetup.Server.State.StoreMeasurement(Ann, "Exercise", 35m, DateTime.Today.AddDays(-5), false);
            Assert.True(phone.Tap("imgExerciseConnectImage"));
            Assert.True(phone.WaitIdle());
            var model = TrackerPlot(phone);
            var points = model.Series.OfType<DataPointSeries>().Single().Points;
            Assert.Equal(2, points.Count);
            // Both points lie between the axis ends, so neither is drawn off the chart.
            Assert.All(points, p => Assert.InRange(p.X, model.Axes[0].Minimum, model.Axes[0].Maximum));
            // Exporting to Stream.Null forces a full render without keeping any output.
            // GetLastPlotException must then hold no error from that render.
            OxyPlot.PdfExporter.Export(model, System.IO.Stream.Null, 400, 400);
            Assert.Null(model.GetLastPlotException());
        }

        /// <summary>
        /// Personal details reads the profile back from the server, so clearing the display name
        /// there changes what the greeting can use.
        /// </summary>
        [Fact]
        public void GreetingFallsBackToTheFirstNameWhenTheDisplayNameIsGone()
        {
            var phone = TestSetup.SignIn();
            // The stored profile loses its display name; Personal details reads it back.
            TestSetup.Server.State.Profiles[Ann].DisplayName = null;
            Assert.True(phone.Menu("action_personaldetails"));
            Assert.True(phone.WaitIdle());
            // Back returns to the main activity, and the greeting tile is read only after it
            // settles.
            phone.Back();
            Assert.True(phone.WaitIdle(), phone.Screen());
            Assert.Equal("Hi Ann", TextOf(phone, "tvName"));
        }

        /// <summary>
        /// Each row types a value outside the field's range, and the field must rewrite it to its
        /// bound: 75 becomes 50, 150 becomes 100, 650 becomes 500 and 0 becomes 1. The server must
        /// store that bound, parsed as a decimal.
        /// </summary>
        [Theory]
        [InlineData("action_logalcohol", "EditAlcohol", "ButtonSave", "75", "50", "Alcohol")]
        [InlineData("action_logsmoking", "EditSmoking", "ButtonSave", "150", "100", "Smoking")]
        [InlineData("action_logswim", "SwimEdit", "saveButton", "650", "500", "Swim")]
        [InlineData("action_loghiit", "HIITEdit", "saveButton", "0", "1", "HIIT")]
        public void LogEntriesAreClampedThenStored(string strMenu, string strField, string strSave, string strTyped, string strShown, string strType)
        {
            var phone = TestSetup.SignIn();
            // The calorie line is taken from the screen dump before logging. FirstOrDefault gives
            // null if there is no such line, and then the later check only needs it to stay
            // absent.
            string strCalories = phone.Screen().Split('\n').FirstOrDefault(l => l.Contains("txtCalorieConnectText"));

            Assert.True(phone.Menu(strMenu));
            Assert.True(phone.Type(strField, strTyped));
            // The field rewrites an out-of-range value as it is typed, before anything is saved.
            Assert.Equal(strShown, TextOf(phone, strField));
            Assert.True(phone.Tap(strSave));
            Assert.True(phone.WaitIdle());

            Assert.IsType<MainActivity>(phone.Current);
            Assert.Equal(decimal.Parse(strShown), Stored(strType, DateTime.Today));
            // A log leaves My Health's calorie tile as it was.
            Assert.Equal(strCalories, phone.Screen().Split('\n').FirstOrDefault(l => l.Contains("txtCalorieConnectText")));
        }

        /// <summary>
        /// A value below one, with its leading zero, must stay as typed and be stored as 0.5 for
        /// swim, cycle and run alike.
        /// </summary>
        [Theory]
        [InlineData("action_logswim", "SwimEdit", "saveButton", "Swim")]
        [InlineData("action_logcycle", "CycleEdit", "saveButton", "Cycle")]
        [InlineData("action_logrun", "EditRun", "ButtonSave", "Run")]
        public void MilesBelowOneAreTypedAndStored(string strMenu, string strField, string strSave, string strType)
        {
            var phone = TestSetup.SignIn();
            Assert.True(phone.Menu(strMenu));
            Assert.True(phone.Type(strField, "0.5"));
            Assert.Equal("0.5", TextOf(phone, strField));
            Assert.True(phone.Tap(strSave));
            Assert.True(phone.WaitIdle());
            Assert.Equal(0.5m, Stored(strType, DateTime.Today));
        }

        /// <summary>
        /// Each time My Health comes to the front, a dashboard view is counted. A review must be
        /// requested on the fifth view and not before it.
        /// </summary>
        [Fact]
        public void StoreReviewIsAskedOnEveryFifthViewOnly()
        {
            var phone = TestSetup.SignIn();
            // The plugin's request count is read as a baseline, and later checks compare against
            // it.
            int intRequests = CrossStoreReview.Current.RequestCount;
            // My Health comes back to the front after a tracker or another tab.
            Assert.True(phone.Tap("imgStepsConnectImage"));
            Assert.True(phone.WaitIdle());
            phone.Back();
            Assert.True(phone.WaitIdle());
            for (int i = 0; i < 2; i++)
            {
                Assert.True(phone.Menu("menu_challenges"));
                Assert.True(phone.Menu("menu_my_health"));
                Assert.True(phone.WaitIdle());
            }
            // Sign-in, the return from the steps tracker and the two tab round trips make four
            // views, and none of them may request a review.
            Assert.Equal(4, FileAccess.GetDashboardViewCount());
            Assert.Equal(intRequests, CrossStoreReview.Current.RequestCount);

            // This fifth view must add exactly one request.
            Assert.True(phone.Menu("menu_challenges"));
            Assert.True(phone.Menu("menu_my_health"));
            Assert.True(phone.WaitIdle());
            Assert.Equal(intRequests + 1, CrossStoreReview.Current.RequestCount);
        }
    }
}
