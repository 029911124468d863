/*
 * Lets the user view and edit their own profile. On create, the profile is reloaded by email into
 * App's current profile, and its name, date of birth, gender, display name and height (metres
 * shown as feet and inches) are copied into the form, along with a cached or refetched profile
 * image. SaveProfile writes the display name, height and clinician switch back through
 * UserProfileService. ChoosePhoto opens the image picker under request code 0. OnActivityResult
 * then decodes the chosen image at reduced size, turns it upright from its EXIF tag and passes it
 * to SaveImage, which uploads it to blob storage and records it on the profile. Buttons are
 * disabled when tapped and enabled again in OnResume.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using BelveDex.Models;
using BelveDex.Services;
using Xamarin.Essentials;
using Uri = Android.Net.Uri;

using AlertDialog = Android.App.AlertDialog;

using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage;

namespace BelveDex.Droid.Activities
{
    [Activity(Label = "PersonalDetailsActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PersonalDetailsActivity : ProfileMenuActivityBase
    {
        /// <summary>
        /// The buttons are kept so that each tap handler can disable its own button and OnResume
        /// can enable all three again; the switch mirrors the profile's AllowClinician flag.
        /// </summary>
        Button btnImage, btnSave, btnBravavel;
        SwitchCompat switchHA;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // FinishActivity closes any activity this one started with request code 9000; no other
            // code here uses that code.
            FinishActivity(9000);
            SetContentView(Resource.Layout.row_personaldetails);

            SetUpToolbar();

            // The window's decor view is the root in which UpdateTextEdits looks up the form
            // fields and the profile image.
            var layout = (ViewGroup)Window.DecorView;

            // When no profile matches the email, App keeps whatever current profile it already
            // holds, and the form shows that one.
            var dbUserProfile = UserProfileService.GetProfileFromEmail(App.CurrentEmailAddress);
            if (dbUserProfile != null || dbUserProfile != null)
            {
                App.SetCurrentUserProfile(dbUserProfile);
            }

            // This runs after the profile refresh, so the form shows the reloaded values rather
            // than stale ones.
            UpdateTextEdits(layout);

            btnImage = (Button)this.FindViewById(Resource.Id.btn_imagesetting);
            btnSave = (Button)this.FindViewById(Resource.Id.btn_savesetting);
            btnBravavel = (Button)this.FindViewById(Resource.Id.btn_OpenBravavelPortal);
            switchHA = (SwitchCompat)this.FindViewById(Resource.Id.sc_human_avatar);
            // The switch starts from the stored AllowClinician flag; SaveProfile later copies its
            // state back onto the profile.
            switchHA.Checked = App.GetCurrentUserProfile().AllowClinician;
        }

        void UpdateTextEdits(View v)
        {
            // With no current profile, the null-conditional calls yield null strings, which leave
            // the text fields empty.
            string firstName = App.GetCurrentUserProfile()?.FirstName;
            string surname = App.GetCurrentUserProfile()?.Surname;
            string dateOfBirth = App.GetCurrentUserProfile()?.DateOfBirth.Value.ToShortDateString();
            string gender = App.GetCurrentUserProfile()?.Gender;

            EditText _txtDisplayName = v.FindViewById<EditText>(Resource.Id.txt_displayname);
            EditText _txtHeightft = v.FindViewById<EditText>(Resource.Id.txt_heightft);
            EditText _txtHeightIn = v.FindViewById<EditText>(Resource.Id.txt_heightin);
            EditText _txtFirstName = v.FindViewById<EditText>(Resource.Id.txt_firstname);
            EditText _txtSurname = v.FindViewById<EditText>(Resource.Id.txt_surname);
            EditText _txtDOB = v.FindViewById<EditText>(Resource.Id.txt_dob);
            EditText _txtGender = v.FindViewById<EditText>(Resource.Id.txt_gender);
            // The fields are only filled when all of these views exist in the layout; otherwise
            // the method leaves the form and image untouched.
            if (_txtFirstName != null && _txtSurname != null && _txtDOB != null && _txtGender != null && _txtHeightft != null && _txtHeightIn != null)
            {
                _txtFirstName.Text = firstName;
                _txtSurname.Text = surname;
                _txtDOB.Text = dateOfBirth;
                _txtGender.Text = gender;

                _txtDisplayName.Text = App.GetCurrentUserProfile()?.DisplayName;


                decimal CentimetersInFoot = 30.48m;
                decimal FeetInInch = 1m / 12;
                int height_ft = 0;
                int height_in = 0;

                // Height is stored in metres. It is shown to the nearest whole inch, as feet and
                // inches. For example, 1.80 m becomes 180 / 30.48 = 5.906 ft, which is 70.87 in,
                // rounded to 71 in and shown as 5 ft 11 in.
                if (App.GetCurrentUserProfile()?.Height != null)
                {
                    // Height is nullable, so the arithmetic stays nullable; the cast on the next
                    // line is reached only inside the null check.
                    var feet = App.GetCurrentUserProfile()?.Height * 100 / CentimetersInFoot;
                    // Dividing the feet by 1/12 is the same as multiplying by 12, which gives
                    // inches. The total is rounded, then split into feet and inches.
                    var inches = (int)System.Math.Round((decimal)feet / FeetInInch);
                    height_ft = inches / 12;
                    height_in = inches % 12;
                    // When height is null, both height fields keep whatever text the layout gave
                    // them, because height_ft and height_in are never written out.
                    _txtHeightft.Text = height_ft.ToString();
                    _txtHeightIn.Text = height_in.ToString();
                }

                var imgUsrProfile = v.FindViewById<ImageView>(Resource.Id.img_user_profile);
                if (imgUsrProfile != null)
                {
                    // When App reports that the profile image URL has changed, the bitmap is
                    // fetched and cropped again, and the URL and bitmap are cached. Otherwise the
                    // cached bitmap is reused, which avoids another fetch.
                    if (App.HasLargeProfileImageChanged())
                    {
                        Bitmap croppedBitMap = BelveDex.Droid.AndroidServices.
                            AndroidHelpers.GetCroppedBitmap(App.GetCurrentUserProfile()?.CurrentImageUrl);

                        if (croppedBitMap != null)
                        {

                            imgUsrProfile.SetImageBitmap(croppedBitMap);
                        }

                        // The URL is recorded and the bitmap is cached even when cropping returned
                        // null, so a null result clears Constants.ProfileImage.
                        App.LastKnownLargeProfileImage = App.GetCurrentUserProfile()?.CurrentImageUrl;
                        Constants.ProfileImage = croppedBitMap;
                    }
                    else
                    {
                        if (Constants.ProfileImage != null)
                        {
                            imgUsrProfile.SetImageBitmap(Constants.ProfileImage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each tap handler disables its button; returning here, for example from the picker or the
        /// browser, makes all three usable again.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            this.btnBravavel.Enabled = true;
            this.btnImage.Enabled = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// Export makes the method callable from Java by this name, as a click handler bound from
        /// the layout; the same applies to ChoosePhoto and SaveProfile.
        /// </summary>
        [Java.Interop.Export("OpenInBravavelPortal")]
        public void OpenInBravavelPortal(View v)
        {
            this.btnBravavel.Enabled = false;
            // The service returns a tuple; only Item1 is read, and it must carry a non-empty
            // redirect URI for the portal to open.
            var redirectURIBiiLData = BravavelAPIService.getRedirectURI_BiiL2(
               App.Get_UserAccessToken(), App.Get_UserRefreshToken(), BravavelAPIService.BossClient.Default, false);

            if (redirectURIBiiLData != null &&
                (redirectURIBiiLData.Item1 != null && redirectURIBiiLData.Item1.dest_app_redirect_uri != null && redirectURIBiiLData.Item1.dest_app_redirect_uri.Length > 0))
            {
                // The portal address is the redirect URI with the security token appended as the
                // code query value and the source app type as a second parameter.
                string strPortalUrl = redirectURIBiiLData.Item1.dest_app_redirect_uri + "?code=" + redirectURIBiiLData.Item1.securityToken + "&source_app_type=" + redirectURIBiiLData.Item1.source_app_type;


                var uri = Android.Net.Uri.Parse(strPortalUrl);
                // ActionView hands the URL to whatever app handles it, such as a browser.
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            }
            else
            {
                //Unable to get URI
                var alert = new AlertDialog.Builder(this);
                // The dialog can only be closed with OK, and the OK handler does nothing beyond
                // the default dismiss.
                alert.SetCancelable(false);
                alert.SetMessage("Unable to find Bravavel Touch, please try again.");
                alert.SetTitle("Bravavel Touch");
                alert.SetPositiveButton("OK", (senderAlert, args) =>
                {
                    return;
                });

                RunOnUiThread(() =>
                {
                    alert.Show();
                });
            }
        }

        [Java.Interop.Export("ChoosePhoto")]
        public void ChoosePhoto(View v)
        {
            this.btnImage.Enabled = false;
            // The picker browses images in the internal MediaStore content; request code 0 is
            // matched in OnActivityResult.
            var imageIntent = new Intent(Intent.ActionPick, Android.Provider.MediaStore.Images.Media.InternalContentUri);
            imageIntent.SetType("image/*");
            // These extras ask for a square 256 by 256 result, but OnActivityResult ignores any
            // returned bitmap and decodes the image again from the URI in data.Data.
            imageIntent.PutExtra("scale", true);
            imageIntent.PutExtra("outputX", 256);
            imageIntent.PutExtra("outputY", 256);

            imageIntent.PutExtra("aspectX", 1);
            imageIntent.PutExtra("aspectY", 1);

            imageIntent.PutExtra("return-data", true);
            StartActivityForResult(imageIntent, 0);
        }

        /// <summary>
        /// The bitmap is rotated about its origin into a new bitmap with filtering on; for 90 or
        /// 270 degrees, width and height swap. The source is not disposed here.
        /// </summary>
        private Bitmap rotateImage(Bitmap source, float angle)
        {
            Matrix matrix = new Matrix();
            matrix.PostRotate(angle);
            return Bitmap.CreateBitmap(source, 0, 0, source.Width, source.Height, matrix, true);
        }

        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            // Only the picker's request code is handled, and resultCode is not checked; a pick
            // that returns no data or no URI does nothing.
            if (requestCode == 0)
            {
                Bitmap resizedImage = null;

                try
                {
                    if (data != null && data.Data != null)
                    {
                        BitmapFactory.Options options = new BitmapFactory.Options();
                        // A sample size of 4 decodes at a quarter of the width and height, so a
                        // 4000x3000 photo becomes 1000x750, which keeps memory use down.
                        options.InSampleSize = 4;
                        var assetFileDescriptor = this.ContentResolver.OpenAssetFileDescriptor(data.Data, "r");
                        resizedImage = BitmapFactory.DecodeFileDescriptor(assetFileDescriptor.FileDescriptor, null, options);
                        assetFileDescriptor.Close();


                        if (resizedImage != null)
                        {
                            // A second stream is opened on the same URI for the EXIF read, because
                            // the descriptor used for decoding is already closed.
                            Stream myInput = this.ApplicationContext.ContentResolver.OpenInputStream(data.Data);
                            int orientation = 0;
                            // If the EXIF data cannot be read, the exception is swallowed and
                            // orientation stays 0. That value matches no rotation case, so the
                            // image is used as decoded.
                            try
                            {
                                var exifInterface = new Android.Media.ExifInterface(myInput);
                                orientation = exifInterface.GetAttributeInt(Android.Media.ExifInterface.TagOrientation, (int)Android.Media.Orientation.Normal);
                            }
                            catch (System.Exception e)
                            {

                            }

                            Bitmap uprightImage = null;
                            switch (orientation)
                            {

                                case (int)Android.Media.Orientation.Rotate90:
                                    uprightImage = rotateImage(resizedImage, 90);
                                    break;
                                case (int)Android.Media.Orientation.Rotate180:
                                    uprightImage = rotateImage(resizedImage, 180);
                                    break;
                                case (int)Android.Media.Orientation.Rotate270:
                                    uprightImage = rotateImage(resizedImage, 270);
                                    break;
                                case (int)Android.Media.Orientation.Normal:
                                default:
                                    uprightImage = resizedImage;
                                    break;
                            }

                            // SaveImage is async void. It encodes the bitmap before its first
                            // await, so the PNG is complete before the finally block below
                            // disposes resizedImage.
                            this.SaveImage(uprightImage);

                            // The EXIF stream is closed once SaveImage has returned control at its
                            // first await.
                            if (myInput != null)
                            {
                                myInput.Close();
                            }

                        }
                        else
                        {
                            ShowMessageBox("There was a problem saving this image, please try again..", "Choose Profile Image");

                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowMessageBox("There was a problem saving this image, please try again..", "Choose Profile Image");

                }
                finally
                {
                    if (resizedImage != null)
                    {
                        resizedImage.Dispose();
                    }
                }

            }
        }

        /// <summary>
        /// Builds a dialog that can only be closed with OK and posts it to the UI thread, so
        /// callers on other threads can use it too.
        /// </summary>
        public void ShowMessageBox(string msg, string title)
        {
            var alert = new AlertDialog.Builder(this);
            alert.SetCancelable(false);
            alert.SetMessage(msg);
            alert.SetTitle(title);
            alert.SetPositiveButton("OK", (senderAlert, args) =>
            {
                return;
            });

            RunOnUiThread(() =>
            {
                alert.Show();
            });

        }

        /// <summary>
        /// Encodes the bitmap as a PNG under a new GUID name and uploads it. The profile record is
        /// updated only after a successful upload. The on-screen image is refreshed only after the
        /// record update succeeds. A failure shows a message. The stream and the bitmap are
        /// released afterwards in every case.
        /// </summary>
        async void SaveImage(Bitmap bitmap)
        {
            MemoryStream ms = new MemoryStream();
            bitmap.Compress(Bitmap.CompressFormat.Png, 100, ms);
            // Compress leaves the stream position at the end; rewinding lets the upload read the
            // whole PNG.
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            // A fresh GUID in the name keeps each upload from overwriting an earlier image in the
            // container.
            string strImageName = "Image" + System.Guid.NewGuid().ToString() + ".png";
            // A failed upload or update (e.g. offline) throws; it is shown here, as nothing
            // awaits this method to catch it.
            try
            {
                if (await UploadFileToStorage(ms, strImageName)) {
                    //confirm and update the new image url
                    if (UserProfileService.UpdateUserImage(strImageName))
                    {
                        // The refreshed image comes from the profile's CurrentImageUrl, and the
                        // same cache fields are updated as in UpdateTextEdits.
                        var imgUsrProfile = this.Window.DecorView.FindViewById<ImageView>(Resource.Id.img_user_profile);
                        if (imgUsrProfile != null)
                        {
                            Bitmap croppedBitMap = BelveDex.Droid.AndroidServices.
                        AndroidHelpers.GetCroppedBitmap(App.GetCurrentUserProfile()?.CurrentImageUrl);

                            if (croppedBitMap != null)
                            {

                                imgUsrProfile.SetImageBitmap(croppedBitMap);
                            }

                            App.LastKnownLargeProfileImage = App.GetCurrentUserProfile()?.CurrentImageUrl;
                            Constants.ProfileImage = croppedBitMap;
                        }
                    }
                }
            }
            catch (Exception)
            {
                ShowMessageBox("There was a problem saving this image, please try again..", "Choose Profile Image");
            }

            // The stream and bitmap are released here, after the try and catch, whether the upload
            // succeeded, failed or threw.
            if (ms != null)
            {
                ms.Close();
            }

            if (bitmap != null)
            {
                bitmap.Dispose();
            }

        }

        /// <summary>
        /// The image is stored as a block blob named strImageName in the appimages container, read
        /// from the stream's current position. This returns true once the upload completes, and any
        /// failure surfaces as an exception rather than false.
        /// </summary>
        public static async Task<bool> UploadFileToStorage(Stream fileStream, string strImageName)
        {
            // The storage account is parsed from App.StorageConnectionString, with a literal
            // connection string used when that value is null.
            var account = CloudStorageAccount.Parse(App.StorageConnectionString ?? "DefaultEndpointsProtocol=https;AccountName=YOUR_STORAGE_ACCOUNT;AccountKey=YOUR_STORAGE_ACCOUNT_KEY;EndpointSuffix=core.windows.net");
            var client = account.CreateCloudBlobClient();
            var container = client.GetContainerReference("appimages");
            var blob = container.GetBlockBlobReference(strImageName);
            await blob.UploadFromStreamAsync(fileStream);
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Queries the MediaStore data column for the URI and returns its value in the first row of
        /// the result.
        /// </summary>
        string GetFilePath(Uri uri)
        {
            string[] projection = { Android.Provider.MediaStore.Images.Media.InterfaceConsts.Data };
            var cursor = ManagedQuery(uri, projection, null, null, null);
            int column_index = cursor.GetColumnIndex(Android.Provider.MediaStore.Images.Media.InterfaceConsts.Data);
            cursor.MoveToFirst();
            return cursor.GetString(column_index);
        }

        [Java.Interop.Export("SaveProfile")]
        public void SaveProfile(View v)
        {
            this.btnSave.Enabled = false;

            // The total height starts at 0, and a total still at 0 after parsing leaves the stored
            // height unchanged.
            int height_feet = 0;
            int height_inches = 0;
            double total_height_cms = 0;

            try
            {
                if (App.GetCurrentUserProfile() != null && App.GetCurrentUserProfile() != null)
                {
                    EditText _txtDisplayName = this.Window.DecorView.FindViewById<EditText>(Resource.Id.txt_displayname);
                    EditText _txtHeightft = this.Window.DecorView.FindViewById<EditText>(Resource.Id.txt_heightft);
                    EditText _txtHeightIn = this.Window.DecorView.FindViewById<EditText>(Resource.Id.txt_heightin);
                    var strDisplayName = _txtDisplayName.Text;
                    var strHeightFt = _txtHeightft.Text;
                    var strHeightins = _txtHeightIn.Text;

                    // An empty display name keeps the existing one, so the field can't be used to
                    // clear it.
                    if (strDisplayName.Length > 0)
                    {
                        App.GetCurrentUserProfile().DisplayName = strDisplayName;
                    }

                    // Height is only taken when both fields are filled and the feet value parses
                    // above 0. An inches value that fails to parse counts as 0, and a negative one
                    // is ignored.
                    if (strHeightFt.Length > 0 && strHeightins.Length > 0)
                    {
                        int.TryParse(strHeightFt, out height_feet);

                        if (height_feet > 0)
                        {
                            // For example, 5 ft 11 in gives 5 * 12 * 2.54 = 152.4 plus 11 * 2.54 =
                            // 27.94, so 180.34 cm, which is stored as 1.80 m.
                            total_height_cms = height_feet * 12 * 2.54;

                            int.TryParse(strHeightins, out height_inches);

                            if (height_inches >= 0)
                            {
                                // Inches are not limited to 11, so 5 ft 14 in gives 152.4 + 35.56
                                // = 187.96 cm and is stored as 1.88 m.
                                total_height_cms += height_inches * 2.54;
                            }
                        }
                    }

                    if (total_height_cms > 0)
                    {
                        App.GetCurrentUserProfile().Height = (decimal)System.Math.Round((total_height_cms / 100), 2);
                    }

                    App.GetCurrentUserProfile().AllowClinician = switchHA.Checked;

                    // The service's boolean result picks between the success and failure messages;
                    // exceptions, such as a missing field view, go to the catch below.
                    bool blnUpdated = UserProfileService.UpdateUserProfile(App.GetCurrentUserProfile());

                    var alert = new AlertDialog.Builder(this);
                    alert.SetCancelable(false);
                    alert.SetMessage(blnUpdated ? "Profile updated successfully." : "There was a problem updating your profile, please try again.");
                    alert.SetTitle("Personal Details");
                    alert.SetPositiveButton("OK", (senderAlert, args) =>
                    {
                        return;
                    });

                    RunOnUiThread(() =>
                    {
                        alert.Show();
                    });


                }
            }
            catch (Exception e)
            {
                ShowMessageBox("There was a problem updating your profile, please try again.", "Personal Details");
            }

        }
    }
}
