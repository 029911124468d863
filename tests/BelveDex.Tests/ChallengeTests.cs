using System;
using System.Globalization;
using System.Linq;
using Android.Host;
using BelveDex.Droid;
using BelveDex.Droid.Activities;
using BelveDex.Droid.Activities.Challenges;
using BelveDex.StandIn;
using Xunit;
using static BelveDex.Tests.TestSetup;

namespace BelveDex.Tests
{
    /// <summary>
    /// Challenges from the Goals &amp; Challenges tab, as Ann uses them on the phone: created on a
    /// kind's screen through "Create new challenge", shown and edited as the stand-in server stores
    /// them, listed under "View active challenges", and invited to.
    /// </summary>
    public class ChallengeTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so FreshStart runs before each
        /// one. The tests read and change the shared server state directly and rely on it starting
        /// clean.
        /// </summary>
        public ChallengeTests() => TestSetup.FreshStart();

        /// <summary>Signs Ann in through the launcher and opens a kind's screen from "Create new challenge".</summary>
        static PhoneHost OpenChallengeScreen(string strKindButton)
        {
            var phone = TestSetup.SignIn();
            // Each step passes phone.Screen() as the failure message, so a broken step reports
            // what was on the phone at that moment.
            Assert.True(phone.Menu("menu_challenges"), phone.Screen());
            Assert.True(phone.Tap("btnGCCreateNewChallenge"), phone.Screen());
            Assert.True(phone.Tap(strKindButton), phone.Screen());
            return phone;
        }

        static void AssertShown(PhoneHost phone, string strName, string strDescription, string strTarget, DateTime dtEnd)
        {
            // The other checks read fields by id, so the current screen must be the show screen
            // first. The date is compared as day/month/year text, so an end of 5 March reads 05/03
            // followed by the year.
            Assert.IsType<ShowChallengeActivity>(phone.Current);
            Assert.Equal(strName, TextOf(phone, "txtName"));
            Assert.Equal(strDescription, TextOf(phone, "txtDescription"));
            Assert.Equal(strTarget, TextOf(phone, "txtTarget"));
            Assert.Equal(dtEnd.ToString("dd/MM/yyyy"), TextOf(phone, "txtTargetDate"));
        }

        [Fact]
        public void StepsChallengeIsCreatedShownEditedAndListed()
        {
            var phone = OpenChallengeScreen("NewStepsChallengeIcon");
            Assert.True(phone.Type("ChallengeName", "Spring steps"));
            Assert.True(phone.Type("ChallengeDescription", "Walk every day"));
            Assert.True(phone.Type("ChallengeTargetSteps", "10000"));
            // A day below 13, so a month/day mix-up in reading the date back would show.
            var dtEnd = new DateTime(DateTime.Today.Year + 1, 3, 5);
            Assert.True(phone.Tap("ChallengeDate"));
            Assert.True(phone.SetDate(dtEnd.Year, dtEnd.Month, dtEnd.Day));
            // Create goes straight to the show screen, which must carry exactly the typed values.
            Assert.True(phone.Tap("CreateChallenge"));
            AssertShown(phone, "Spring steps", "Walk every day", "10000", dtEnd);

            // Edit reopens the kind's own screen with the stored date already filled in. The
            // second Create changes only the name and target, so the description and date must
            // come through unchanged.
            Assert.True(phone.Tap("btnEditChallenge"));
            Assert.IsType<NewStepsChallengeActivity>(phone.Current);
            Assert.Equal(dtEnd.ToString("dd/MM/yyyy"), TextOf(phone, "ChallengeDate"));
            Assert.True(phone.Type("ChallengeName", "Summer steps"));
            Assert.True(phone.Type("ChallengeTargetSteps", "12000"));
            Assert.True(phone.Tap("CreateChallenge"));
            AssertShown(phone, "Summer steps", "Walk every day", "12000", dtEnd);

            // Single throws if the edit left no challenge, or more than one, under the new name.
            // EndDateTime must equal dtEnd at midnight, so the picked date was stored as a whole
            // day.
            var stored = TestSetup.Server.State.Challenges.Single(c => c.ShortDescription == "Summer steps");
            Assert.Equal("Steps", stored.Type);
            Assert.Equal(dtEnd, stored.EndDateTime);

            // Back closes the challenge and the menu is already gone: the tab lists it.
            phone.Back();
            Assert.IsType<MainActivity>(phone.Current);
            Assert.True(phone.Tap("btnGCViewActiveChallenges"), phone.Screen());
            Assert.IsType<ChallengesViewActiveActivity>(phone.Current);
            // The list entry is tapped by its visible text, and it must open the same show screen
            // with the edited values.
            Assert.True(phone.Tap("Summer steps"), phone.Screen());
            AssertShown(phone, "Summer steps", "Walk every day", "12000", dtEnd);
        }

        [Fact]
        public void RunChallengeIsCreatedThroughInviteWithTheFilledAddresses()
        {
            var phone = OpenChallengeScreen("NewRunChallengeIcon");
            Assert.True(phone.Type("newRunChallenge_ChallengeName_TextView", "Park run club"));
            Assert.True(phone.Type("newRunChallenge_ChallengeDescription_TextView", "Run with friends"));
            // The end date is set 30 days from today, so it always lies in the future on any run
            // date.
            var dtEnd = DateTime.Today.AddDays(30);
            Assert.True(phone.Tap("newRunChallenge_Target_EditText"));
            Assert.True(phone.SetDate(dtEnd.Year, dtEnd.Month, dtEnd.Day));
            // An end date is enough to save, but inviting needs the target too.
            Assert.True(phone.Tap("newRunChallenge_Invite_Button"));
            AssertAlert(phone, "Inviting challengers will create a new challenge, so please ensure all fields are filled in, and then try again.");
            // Typing the target 20 fills the last empty field, so the second Invite tap opens the
            // invite screen instead of the alert.
            Assert.True(phone.Type("newRunChallenge_Target_TextView", "20"));
            Assert.True(phone.Tap("newRunChallenge_Invite_Button"));
            Assert.IsType<InviteChallengersActivity>(phone.Current);

            // Boxes 1 and 3 filled, box 2 left blank.
            Assert.True(phone.Type("#1", "bob@example.com"));
            Assert.True(phone.Type("#3", "cat@example.com"));
            // Send brings up an "Invite Users" dialog. Answering OK must leave the phone on the
            // created challenge's show screen.
            Assert.True(phone.Tap("Send"));
            Assert.Equal("Invite Users", phone.Dialog?.Title);
            Assert.True(phone.AnswerDialog("OK"));
            AssertShown(phone, "Park run club", "Run with friends", "20", dtEnd);

            var stored = TestSetup.Server.State.Challenges.Single(c => c.ShortDescription == "Park run club");
            Assert.Equal("Run", stored.Type);
            // Invited must hold only the two filled addresses, in box order; the blank second box
            // adds no entry and no empty string.
            Assert.Equal(new[] { "bob@example.com", "cat@example.com" }, stored.Invited);

            // The shown challenge leads to its invite screen and back.
            Assert.True(phone.Tap("btnInvite"));
            Assert.IsType<InviteChallengersActivity>(phone.Current);
            phone.Back();
            Assert.IsType<ShowChallengeActivity>(phone.Current);
        }

        /// <summary>
        /// Each row names a kind's icon and that screen's create and invite button ids, because the
        /// ids are not the same on every kind's screen.
        /// </summary>
        [Theory]
        [InlineData("NewStepsChallengeIcon", "CreateChallenge", "btnInvite")]
        [InlineData("NewSwimChallengeIcon", "CreateChallenge", "btnInvite")]
        [InlineData("NewRunChallengeIcon", "newRunChallenge_Create_Button", "newRunChallenge_Invite_Button")]
        [InlineData("NewHIITChallengeIcon", "btnCreate", "btnInvite")]
        [InlineData("NewMeditationChallengeIcon", "btnCreate", "btnInvite")]
        [InlineData("NewOtherChallengeIcon", "newOtherChallenge_Create_Button", "newOtherChallenge_Invite_Button")]
        public void EmptyFieldsAreRefused(string strKindButton, string strCreate, string strInvite)
        {
            var phone = OpenChallengeScreen(strKindButton);
            Assert.True(phone.Tap(strCreate));
            AssertAlert(phone, "Please ensure all fields are filled in, and try again.");
            Assert.True(phone.Tap(strInvite));
            AssertAlert(phone, "Inviting challengers will create a new challenge, so please ensure all fields are filled in, and then try again.");
            // The screen's class name is derived from the icon id, so NewRunChallengeIcon becomes
            // NewRunChallengeActivity. This shows that neither alert moved the phone off the
            // kind's screen.
            Assert.Equal(strKindButton.Replace("Icon", "Activity"), phone.Current.GetType().Name);
        }

        /// <summary>Each kind's stored Type and its screen's name, description, target and create ids.</summary>
        public static TheoryData<string, string, string, string, string> Screens => new TheoryData<string, string, string, string, string>
        {
            { "Steps", "ChallengeName", "ChallengeDescription", "ChallengeTargetSteps", "CreateChallenge" },
            { "Swim", "ChallengeName", "ChallengeDescription", "ChallengeTargetSteps", "CreateChallenge" },
            { "Run", "newRunChallenge_ChallengeName_TextView", "newRunChallenge_ChallengeDescription_TextView", "newRunChallenge_Target_TextView", "newRunChallenge_Create_Button" },
            { "HIIT", "challengeName", "challengeDescription", "challengeTargetMinsADay", "btnCreate" },
            { "Meditation", "challengeName", "challengeDescription", "challengeTargetMinsADay", "btnCreate" },
            { "Other", "newOtherChallenge_ChallengeName_TextView", "newOtherChallenge_ChallengeDescription_TextView", "newOtherChallenge_Target_TextView", "newOtherChallenge_Create_Button" },
        };

        /// <summary>Ann's stored challenge of this kind, shown from "View active challenges".</summary>
        static PhoneHost ShowStoredChallenge(string strType, DateTime dtEnd)
        {
            // The challenge is added to server state before SignIn, so the app first sees it when
            // it loads the active list. "Old" is the text tapped to open it, Ann is its only
            // member, and its target of 30 differs from the 40 typed later, so a kept old value
            // would show.
            TestSetup.Server.State.Challenges.Add(new Challenge { Guid = Guid.NewGuid(), OwnerEmail = "ann@example.com", ShortDescription = "Old", LongDescription = "Kept",
                StartDateTime = DateTime.Today, EndDateTime = dtEnd, Type = strType, Scope = "Private", TargetNumber1 = 30, Members = { "ann@example.com" } });
            var phone = TestSetup.SignIn();
            Assert.True(phone.Menu("menu_challenges"), phone.Screen());
            Assert.True(phone.Tap("btnGCViewActiveChallenges"), phone.Screen());
            Assert.True(phone.Tap("Old"), phone.Screen());
            return phone;
        }

        [Theory]
        [MemberData(nameof(Screens))]
        public void EditedEndDateIsKeptOnAMonthFirstPhone(string strType, string strName, string strDescription, string strTarget, string strCreate)
        {
            // Day 5 of month 3 can be misread as month 5 day 3. The stored EndDateTime equalling
            // dtEnd therefore proves the edit screen kept the day and month apart.
            var dtEnd = new DateTime(DateTime.Today.Year + 1, 3, 5);
            var phone = ShowStoredChallenge(strType, dtEnd);
            var culture = CultureInfo.CurrentCulture;
            // en-US reads dates month first. It is set only around the edit and save steps, and
            // the finally block restores the previous culture even when an assert inside fails.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                Assert.True(phone.Tap("btnEditChallenge"));
                Assert.True(phone.Type(strName, "New"));
                Assert.True(phone.Type(strDescription, "Again"));
                Assert.True(phone.Type(strTarget, "40"));
                Assert.True(phone.Tap(strCreate));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            Assert.IsType<ShowChallengeActivity>(phone.Current);
            var stored = TestSetup.Server.State.Challenges.Single();
            // All four values are checked in one array comparison. The 40.0 must be a double,
            // because TargetNumber1 is a double? and a boxed int 40 would not equal it.
            Assert.Equal(new object[] { "New", "Again", 40.0, dtEnd }, new object[] { stored.ShortDescription, stored.LongDescription, stored.TargetNumber1, stored.EndDateTime });
        }

        [Theory]
        [MemberData(nameof(Screens))]
        public void ChallengeGoneFromTheServerIsCreatedAgainFromItsEditScreen(string strType, string strName, string strDescription, string strTarget, string strCreate)
        {
            var phone = ShowStoredChallenge(strType, DateTime.Today.AddDays(30));
            // The challenge is cleared from the server after the app has already shown it, so the
            // edit screen works from the app's own copy. Saving must then store a new challenge
            // instead of failing.
            TestSetup.Server.State.Challenges.Clear();
            Assert.True(phone.Tap("btnEditChallenge"));
            Assert.True(phone.Type(strName, "New"));
            Assert.True(phone.Type(strDescription, "Again"));
            Assert.True(phone.Type(strTarget, "40"));
            Assert.True(phone.Tap(strCreate));
            Assert.IsType<ShowChallengeActivity>(phone.Current);
            var stored = TestSetup.Server.State.Challenges.Single();
            // The stored Type is checked because the recreated challenge must keep its kind, and
            // Single requires exactly one challenge to exist afterwards.
            Assert.Equal(new object[] { "New", "Again", strType, 40.0 }, new object[] { stored.ShortDescription, stored.LongDescription, stored.Type, stored.TargetNumber1 });
        }
    }
}
