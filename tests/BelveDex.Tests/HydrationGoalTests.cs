using Android.Host;
using Android.Widget;
using BelveDex.Droid.Activities;
using Xunit;

namespace BelveDex.Tests
{
    /// <summary>The hydration goal screen on the phone: the 10000 ml cap and the empty-target alert.</summary>
    public class HydrationGoalTests
    {
        [Fact]
        public void EmptyTargetIsRefusedAndTargetIsCapped()
        {
            var phone = PhoneHost.Start(typeof(NewHydrationGoalActivity).Assembly, typeof(NewHydrationGoalActivity));

            Assert.True(phone.Tap("btnCreate"));
            Assert.Equal("Please ensure all fields are filled in, and try again.", phone.Dialog?.Message);
            Assert.True(phone.AnswerDialog("OK"));
            Assert.Null(phone.Dialog);

            Assert.True(phone.Type("txtTarget", "12000"));
            Assert.Equal("10000", ((TextView)phone.Find("txtTarget")).Text);
            Assert.True(phone.Find("btnCreate").Enabled);
            Assert.IsType<NewHydrationGoalActivity>(phone.Current);
        }
    }
}
