/*
 * Tests that open each goal screen from the Goals & Challenges tab, type into its fields and check
 * the result. For a valid goal the checks are where the phone lands and what "View active goals"
 * shows. Otherwise they check the alert raised, whether Create is enabled, or the value a field
 * was cut or raised to. Ann's mass mode comes from the server's MassModes, so one theory rewrites
 * that entry before signing in to test the stones-and-pounds fields. The expected numbers in the
 * InlineData rows set the ranges each screen must enforce.
 */
using System;
using Android.Host;
using BelveDex.Droid;
using Xunit;
using static BelveDex.Tests.TestSetup;

namespace BelveDex.Tests
{
    /// <summary>
    /// Goals from the Goals &amp; Challenges tab, as Ann (a kilograms user) uses them on the phone:
    /// each goal screen is reached through "Create new goal", stores its goal on the stand-in
    /// server, and the goal shows under "View active goals"; the input rules of each kind.
    /// </summary>
    public class GoalTests
    {
        /// <summary>
        /// A new instance per test means every test starts from freshly reset server state.
        /// </summary>
        public GoalTests() => TestSetup.FreshStart();

        /// <summary>Signs Ann in through the launcher and opens the Goals &amp; Challenges tab.</summary>
        static PhoneHost OpenGoalsTab()
        {
            var phone = TestSetup.SignIn();
            Assert.True(phone.Menu("menu_challenges"), phone.Screen());
            return phone;
        }

        /// <summary>Opens the goal screen behind the given button of "Create new goal".</summary>
        static PhoneHost OpenGoalScreen(string strKindButton)
        {
            var phone = OpenGoalsTab();
            Assert.True(phone.Tap("btnGCCreateNewGoal"), phone.Screen());
            Assert.True(phone.Tap(strKindButton), phone.Screen());
            return phone;
        }

        [Fact]
        public void HydrationAndWeightGoalsAreCreatedThenListedAsActive()
        {
            var phone = OpenGoalScreen("NewHydrationGoalIcon");
            Assert.True(phone.Type("txtTarget", "2500"));
            // Picking 4 on the spinner must make the goal end 28 days from today (4 weeks of 7
            // days), which is the date the list check later expects.
            Assert.True(phone.Pick("spinnerHMW", "4"));
            Assert.True(phone.Tap("btnCreate"));
            // The goal menu passed the result on and closed: back on the tab.
            Assert.IsType<MainActivity>(phone.Current);

            Assert.True(phone.Tap("btnGCCreateNewGoal"), phone.Screen());
            Assert.True(phone.Tap("NewWeightGoalIcon"));
            // The kilogram fields exist only in Ann's kilograms mode, so this check fails early if
            // the screen opened in the other unit.
            Assert.NotNull(phone.Find("txt_currentKilos"));
            Assert.True(phone.Type("txt_currentKilos", "82.5"));
            Assert.True(phone.Type("txt_targetKilos", "75"));
            Assert.True(phone.Tap("txtDate"));
            DateTime dtTarget = DateTime.Today.AddDays(60);
            Assert.True(phone.SetDate(dtTarget.Year, dtTarget.Month, dtTarget.Day));
            Assert.True(phone.Tap("btnC"));
            Assert.IsType<MainActivity>(phone.Current);
            // A weight recorded since is the weight goal's current value.
            Assert.True(phone.Menu("action_recordweight"));
            Assert.True(phone.Type("KilosTextEdit", "80"));
            Assert.True(phone.Tap("btnCoreWeightSave"));
            // The list is read only after WaitIdle reports the weight save finished, so the
            // recorded weight is in place.
            Assert.True(phone.WaitIdle());

            Assert.True(phone.Tap("btnGCViewActiveGoals"), phone.Screen());
            // The active list shows no targets until an entry is tapped, and each tap expands that
            // goal's details.
            Assert.DoesNotContain("Target:", phone.Screen());
            Assert.True(phone.Tap("Hydration"));
            Assert.True(phone.Tap("Weight"));
            string strScreen = phone.Screen();
            Assert.Contains("\"Target: 2500 a day by " + DateTime.Today.AddDays(28).ToString("dd/MM/yyyy") + "\"", strScreen);
            // The current value must be the later recorded 80, not the 82.5 entered as the
            // starting weight when the goal was created.
            Assert.Contains("\"Current: 80\"", strScreen);
            Assert.Contains("\"Target: 75 by " + dtTarget.ToString("dd/MM/yyyy") + "\"", strScreen);
        }

        [Theory]
        [InlineData("NewHydrationGoalIcon", "btnCreate")]
        [InlineData("NewCalorieGoalIcon", "btnCreate")]
        [InlineData("NewCycleGoalIcon", "btnCreate")]
        [InlineData("NewSmokingGoalIcon", "goalMeButton")]
        public void EmptyFieldsAreRefused(string strKindButton, string strCreate)
        {
            var phone = OpenGoalScreen(strKindButton);
            Assert.True(phone.Tap(strCreate));
            AssertAlert(phone, "Please ensure all fields are filled in, and try again.");
            // The kinds here have a Create that can be tapped while empty. The phone must stay on
            // the goal screen instead of returning to the tab.
            Assert.False(phone.Current is MainActivity);
        }

        /// <summary>Weight's Create waits for its fields, so only the date can still be empty.</summary>
        [Fact]
        public void WeightGoalWithoutATargetDateIsRefused()
        {
            var phone = OpenGoalScreen("NewWeightGoalIcon");
            Assert.True(phone.Type("txt_currentKilos", "80"));
            Assert.True(phone.Type("txt_targetKilos", "75"));
            Assert.True(phone.Tap("btnC"));
            AssertAlert(phone, "Please ensure all fields are filled in, and try again.");
        }

        /// <summary>Create waits for every field, and takes a field that was brought into range.</summary>
        [Theory]
        [InlineData("Kilograms", "txt_currentKilos", "600", "508.0")]
        [InlineData("Kilograms", "txt_targetKilos", "600", "508.0")]
        [InlineData("Stones_And_Pounds", "txtCurrentStones", "03", "4")]
        [InlineData("Stones_And_Pounds", "txtTargetStones", "35", "30")]
        [InlineData("Stones_And_Pounds", "txtCurrentPounds", "20", "13")]
        [InlineData("Stones_And_Pounds", "txtTargetPounds", "20", "13")]
        public void WeightGoalCreateWaitsForValidFields(string strMode, string strField, string strTyped, string strShown)
        {
            // The mode is changed in server state before sign-in, so the weight screen opens in
            // that unit.
            TestSetup.Server.State.MassModes["ann@example.com"] = strMode;
            var phone = OpenGoalScreen("NewWeightGoalIcon");
            Assert.False(phone.Find("btnC").Enabled);
            bool blnKilos = strMode == "Kilograms";
            // Every field, including the one under test, is first given a valid value (80 kg, or
            // 12 for stones and pounds). Retyping the tested field afterwards then decides alone
            // whether Create becomes enabled.
            foreach (string strOther in blnKilos ? new[] { "txt_currentKilos", "txt_targetKilos" } : new[] { "txtCurrentStones", "txtCurrentPounds", "txtTargetStones", "txtTargetPounds" })
            {
                Assert.True(phone.Type(strOther, blnKilos ? "80" : "12"));
            }
            Assert.True(phone.Tap("txtDate"));
            DateTime dtTarget = DateTime.Today.AddDays(60);
            Assert.True(phone.SetDate(dtTarget.Year, dtTarget.Month, dtTarget.Day));
            Assert.True(phone.Type(strField, strTyped));
            Assert.Equal(strShown, TextOf(phone, strField));
            Assert.True(phone.Find("btnC").Enabled);
        }

        [Fact]
        public void AlcoholUnitsThatAreNoNumberLeaveCreateDisabled()
        {
            var phone = OpenGoalScreen("NewAlcoholGoalIcon");
            // A lone "." is typed as current units; even with a valid target, Create must stay
            // disabled because the field holds no number.
            Assert.True(phone.Type("txtCurGoal", "."));
            Assert.True(phone.Type("txtTargetGoal", "1"));
            Assert.False(phone.Find("btnCreate").Enabled);
        }

        [Theory]
        [InlineData("NewHydrationGoalIcon", "999", "The minimum ml must be at least 1000.")]
        [InlineData("NewCalorieGoalIcon", "999", "The minimum kCal must be at least 1000.")]
        [InlineData("NewCycleGoalIcon", "0.5", "The minimum miles must be at least 1.")]
        public void TargetsBelowTheMinimumAreRefused(string strKindButton, string strTarget, string strMessage)
        {
            var phone = OpenGoalScreen(strKindButton);
            Assert.True(phone.Type("txtTarget", strTarget));
            Assert.True(phone.Tap("btnCreate"));
            AssertAlert(phone, strMessage);
        }

        [Theory]
        [InlineData("NewHydrationGoalIcon", "txtTarget", "12000", "10000")]
        [InlineData("NewCalorieGoalIcon", "txtTarget", "40000", "35000")]
        [InlineData("NewCycleGoalIcon", "txtTarget", "650", "500")]
        [InlineData("NewAlcoholGoalIcon", "txtCurGoal", "65", "50")]
        [InlineData("NewWeightGoalIcon", "txt_targetKilos", "600", "508.0")]
        public void EntriesAboveTheCapAreCut(string strKindButton, string strField, string strTyped, string strShown)
        {
            var phone = OpenGoalScreen(strKindButton);
            Assert.True(phone.Type(strField, strTyped));
            Assert.Equal(strShown, TextOf(phone, strField));
        }

        [Theory]
        [InlineData("10")]
        [InlineData("12")]
        public void AlcoholTargetNotBelowCurrentIsRefused(string strTarget)
        {
            var phone = OpenGoalScreen("NewAlcoholGoalIcon");
            Assert.True(phone.Type("txtCurGoal", "10"));
            Assert.True(phone.Type("txtTargetGoal", strTarget));
            Assert.True(phone.Tap("btnCreate"));
            AssertAlert(phone, "Please ensure that your desired units are less than your current units.");
        }
    }
}
