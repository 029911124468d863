/*
 * Opens Personal details on the signed-in member's phone and checks the profile save, the photo
 * upload and the portal link against the test server and the blob storage the app is pointed at.
 * OpenPersonalDetails is the shared entry: it signs in and waits for the screen. WritePng makes a
 * small image file for the picker. Results are checked in server state, over HTTP through one
 * shared client, and on the screen's views. One test points App's API base and storage connection
 * string at places that fail, to see the error dialogs.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Host;
using Android.Widget;
using BelveDex.Droid;
using Xunit;
using static BelveDex.Tests.TestSetup;

namespace BelveDex.Tests
{
    /// <summary>
    /// Personal details from the options menu, on the phone's host against the stand-in server and
    /// Azurite: the profile saved, a photo picked and uploaded, and the portal opened.
    /// </summary>
    public class PersonalDetailsTests
    {
        public PersonalDetailsTests() => TestSetup.FreshStart();

        const string Ann = "ann@example.com";
        /// <summary>
        /// One client shared by the tests fetches uploaded bytes and portal pages directly, outside
        /// the app.
        /// </summary>
        static readonly HttpClient m_Http = new HttpClient();

        /// <summary>
        /// Each assertion carries the screen dump as its message, so a failure to reach the screen
        /// shows what was there instead.
        /// </summary>
        static PhoneHost OpenPersonalDetails()
        {
            var phone = TestSetup.SignIn();
            Assert.True(phone.Menu("action_personaldetails"), phone.Screen());
            Assert.True(phone.WaitIdle(), phone.Screen());
            return phone;
        }

        [Fact]
        public void DisplayNameHeightAndClinicianChoiceAreSavedAndReadBack()
        {
            var phone = OpenPersonalDetails();
            // The stored height of 1.65 m must show on the screen in feet and inches.
            Assert.Equal("Ann A", TextOf(phone, "txt_displayname"));
            Assert.Equal("12/04/1985", TextOf(phone, "txt_dob"));
            // 1.65 m is 64.96 in: the nearest whole inch, 65, is 5 ft 5 in.
            Assert.Equal("5", TextOf(phone, "txt_heightft"));
            Assert.Equal("5", TextOf(phone, "txt_heightin"));

            Assert.True(phone.Type("txt_displayname", "Annie"));
            Assert.True(phone.Type("txt_heightft", "5"));
            Assert.True(phone.Type("txt_heightin", "7"));
            Assert.True(phone.Check("sc_human_avatar", false));
            Assert.True(phone.Tap("btn_savesetting"));
            Assert.Equal("Profile updated successfully.", phone.Dialog?.Message);
            Assert.True(phone.AnswerDialog("OK"));

            var stored = TestSetup.Server.State.Profiles[Ann];
            // 5 ft 7 in is 67 in, and 67 × 2.54 = 170.18 cm, so the expected stored height is 1.70
            // m. Turning the switch off must store AllowClinician as false.
            Assert.Equal(("Annie", 1.70m, false), (stored.DisplayName, stored.Height, stored.AllowClinician));

            phone.Back();
            Assert.True(phone.WaitIdle());
            // Reopening makes the screen fill itself from the saved profile.
            Assert.True(phone.Menu("action_personaldetails"));
            Assert.Equal("Annie", TextOf(phone, "txt_displayname"));
            Assert.Equal("7", TextOf(phone, "txt_heightin"));
            Assert.False(((CompoundButton)phone.Find("sc_human_avatar")).Checked);
        }

        /// <summary>A PNG of the given size: the header with its size, and no pixel data.</summary>
        static string WritePng(int intWidth, int intHeight)
        {
            // The width and height are cast to a byte and land in the last byte of each four-byte
            // field, so only sizes up to 255 come out as given.
            var png = new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R',
                0, 0, 0, (byte)intWidth, 0, 0, 0, (byte)intHeight, 8, 2, 0, 0, 0, 0, 0, 0, 0 };
            // A fresh GUID in the name keeps each call's file apart under TestSetup.Home.
            string strPath = Path.Combine(TestSetup.Home, "photo " + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(strPath, png);
            return strPath;
        }

        [Fact]
        public async Task PickedPhotoIsUploadedRecordedAndShownCropped()
        {
            var phone = OpenPersonalDetails();
            string strPath = WritePng(40, 24);

            Assert.True(phone.Tap("btn_imagesetting"));
            // The picker button stays disabled from the tap until the upload ends.
            Assert.False(phone.Find("btn_imagesetting").Enabled);
            Assert.True(phone.PickFile(strPath));
            Assert.True(phone.WaitIdle(), phone.Screen());

            string strImageUrl = TestSetup.Server.State.Profiles[Ann].CurrentImageUrl;
            // The stored URL is a path in appimages with a GUID-named PNG, not a full storage
            // address.
            Assert.Matches("^/appimages/Image[0-9a-f-]{36}\\.png$", strImageUrl);
            string strSasUrl = Common.BlobHelpers.GetUserProfileSasUrl(strImageUrl);
            Assert.StartsWith("http://127.0.0.1:10000/devstoreaccount1/appimages/Image", strSasUrl);
            // The URL signed from that path must serve back exactly the bytes that were written.
            Assert.Equal(File.ReadAllBytes(strPath), await m_Http.GetByteArrayAsync(strSasUrl));

            Assert.True(phone.Find("btn_imagesetting").Enabled);
            var shown = ((ImageView)phone.Find("img_user_profile")).ImageBitmap;
            // The shown bitmap is cropped to a square on the shorter side: 40 by 24 gives 24 by
            // 24.
            Assert.Equal((24, 24), (shown.Width, shown.Height));
            // Opened again, the screen shows the kept picture.
            phone.Back();
            Assert.True(phone.Menu("action_personaldetails"));
            // Assert.Same requires the very same bitmap object, so reopening reuses the kept
            // picture.
            Assert.Same(shown, ((ImageView)phone.Find("img_user_profile")).ImageBitmap);
        }

        [Fact]
        public void FailedSaveAndPhotoUploadSaySo()
        {
            var phone = OpenPersonalDetails();
            // The app's API is out of reach, and the storage has no such account.
            App.AppAPIBase = "http://127.0.0.1:1/api";
            App.StorageConnectionString = "DefaultEndpointsProtocol=http;AccountName=none;AccountKey=AAAA;BlobEndpoint=" + TestSetup.Server.BaseUrl + "/none";
            // A failed save must end in this dialog, and dismissing it leaves the screen usable
            // for the photo attempt.
            Assert.True(phone.Tap("btn_savesetting"));
            Assert.Equal(("Personal Details", "There was a problem updating your profile, please try again."), (phone.Dialog?.Title, phone.Dialog?.Message));
            Assert.True(phone.AnswerDialog("OK"));

            Assert.True(phone.Tap("btn_imagesetting"));
            // The upload must also end in a dialog of its own, after the screen settles.
            Assert.True(phone.PickFile(WritePng(40, 24)));
            Assert.True(phone.WaitIdle(), phone.Screen());
            Assert.Equal(("Choose Profile Image", "There was a problem saving this image, please try again.."), (phone.Dialog?.Title, phone.Dialog?.Message));
        }

        /// <summary>
        /// The opened URL carries a one-time code, and its page greets the member. Fetching that
        /// URL again must fail, and a new tap must yield a new code. With the portal turned off for
        /// the member, an alert shows and nothing new is opened.
        /// </summary>
        [Fact]
        public async Task PortalOpensWithTheIssuedCodeOrAlertsWhenTheMemberHasNone()
        {
            var phone = OpenPersonalDetails();
            Assert.True(phone.Tap("btn_OpenBravavelPortal"));
            string strOpened = phone.OpenedUrls[^1];
            Assert.Matches("^" + TestSetup.Server.BaseUrl + "/BravavelTouch/Portal\\?code=[0-9a-f]+&source_app_type=BeMeAndroid$", strOpened);
            Assert.Contains("Welcome Ann Archer", await m_Http.GetStringAsync(strOpened));
            // The code is good once; back from the browser, a second tap opens the portal with a new one.
            Assert.False((await m_Http.GetAsync(strOpened)).IsSuccessStatusCode);
            Assert.True(phone.Tap("btn_OpenBravavelPortal"));
            // Arguments are evaluated left to right, so the old URL is read before the assignment
            // stores the new one. The two are compared, and strOpened then holds the new URL.
            Assert.NotEqual(strOpened, strOpened = phone.OpenedUrls[^1]);
            Assert.Contains("Welcome Ann Archer", await m_Http.GetStringAsync(strOpened));

            TestSetup.Server.State.User(Ann).Portal = false;
            Assert.True(phone.Tap("btn_OpenBravavelPortal"));
            Assert.Equal(("Bravavel Touch", "Unable to find Bravavel Touch, please try again."), (phone.Dialog?.Title, phone.Dialog?.Message));
            // The last opened URL is still the earlier one, so the alert case opened nothing.
            Assert.Equal(strOpened, phone.OpenedUrls[^1]);
        }
    }
}
