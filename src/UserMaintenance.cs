/*
 * Create-user and reset-password form. The "mode" extra picks the title and button text. Save
 * checks that both password fields match and fit the password rule, then shows a loading overlay
 * and runs MASHCall on a background thread. MASHCall encrypts each field, calls CreateUser or
 * ResetPassword on the MASH object, and starts Sigin with a short outcome message and the response
 * name as "extended".
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace MelneRio
{
          [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.BottomLogo", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class UserMaintenance : Activity
    {     
        /// <summary>
        /// Request code 1 comes from the error screen, the Cancel button and MASHCall. An Ok from
        /// any of them finishes this screen and passes Ok to its caller.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == 1)
            {
                if (resultCode == Result.Ok)
                {                   
                    this.SetResult(Result.Ok, this.Intent);
                    this.Finish();
                }
            }
        }


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.UserMaintenance);

            try
            {
                TextView screentitle = FindViewById<TextView>(Resource.Id.UserMaintenance_TitleText);
                Button bu_Save = FindViewById<Button>(Resource.Id.UserMaintenance_Button_Save);       
                Button bu_Cancel = FindViewById<Button>(Resource.Id.UserMaintenance_Button_Maintenance_Cancel);

                // Compared exactly, so a missing mode (null) falls into the reset branch just as
                // "reset" does.
                if (Intent.GetStringExtra("mode") == "newuser")
                {
                    screentitle.Text = "Create New User";
                    bu_Save.Text = "Create New User";
                }
                else
                {               
                    screentitle.Text = "Reset Your Password";
                    bu_Save.Text = "Reset Password";
                }

                RelativeLayout loading = FindViewById<RelativeLayout>(Resource.Id.UserMaintenance_RelativeLayout_Loading);
                // The overlay is hidden until a request is sent. It is shown again in the Save
                // handler.
                loading.Visibility = ViewStates.Invisible;
                TextView loadingtext = FindViewById<TextView>(Resource.Id.UserMaintenance_TextView_Loading);
   
                EditText username = FindViewById<EditText>(Resource.Id.UserMaintenance_EditText_Username);
                EditText policynumber = FindViewById<EditText>(Resource.Id.UserMaintenance_EditText_Policy);
                EditText dlnumber = FindViewById<EditText>(Resource.Id.UserMaintenance_EditText_DL);
                EditText zipcode = FindViewById<EditText>(Resource.Id.UserMaintenance_EditText_Zip);
                EditText password = FindViewById<EditText>(Resource.Id.UserMaintenance_EditText_Password);
                EditText verifypassword  = FindViewById<EditText>(Resource.Id.UserMaintenance_EditText_Verify);

                bu_Save.Click += delegate
                {
                    // The lookahead (?=.{8,15}$) limits the length to 8 through 15 characters, and
                    // the other two require at least one digit and one ASCII letter. "abc12345"
                    // passes. "abcdefgh" fails with no digit, and "abc1234" fails at 7 characters.
                    if (password.Text == verifypassword.Text && Regex.IsMatch(password.Text, @"^(?=.{8,15}$)(?=.*\d)(?=.*[a-zA-Z]).*$") == true)
                    {
                        if (Intent.GetStringExtra("mode") == "newuser")
                        {
                            loadingtext.Text = "Creating User";
                            loading.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            loadingtext.Text = "Resetting Password";
                            loading.Visibility = ViewStates.Visible;
                        }

                                // The service call runs on a new thread so the UI thread is not
                                // blocked while it waits. On success nothing here hides the
                                // overlay; the Sigin screen started by MASHCall covers it.
                                ThreadStart work =  delegate 
                        { 
                            // A failed call hides the overlay and says why, so the user can try again.
                            try { MASHCall(Intent.GetStringExtra("mode"), username.Text, policynumber.Text, dlnumber.Text, zipcode.Text, password.Text); }
                            catch (Exception ex) { RunOnUiThread(() => { loading.Visibility = ViewStates.Invisible; Toast.MakeText(this, ex.Message, ToastLength.Long).Show(); }); }

                        }; var thread = new Thread(work); thread.Start();
                    }
                    else
                    {
                        // The same toast covers both a mismatch between the two fields and a
                        // password that breaks the rule.
                        Toast.MakeText(this, "Password validation failed", ToastLength.Long).Show();               
                    }
                };

                // Cancel opens Sigin with request code 1 rather than only finishing, so an Ok from
                // sign-in also closes this screen.
                bu_Cancel.Click += delegate
                {
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(Sigin));
                    intent.AddFlags(ActivityFlags.NewTask);
                    StartActivityForResult(intent, 1);              
                };
            }
            catch (Exception ex)
            {
                StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this, "", 0), 1);
            }
        }
        
                    /// <summary>
                    /// Runs on the worker thread started by Save. Any exception it throws reaches
                    /// that thread's catch block, which reports it on the UI thread.
                    /// </summary>
                    private void MASHCall(string mode, string uid, string pn, string dln, string zip, string pwd)
        {
            //need to encrypt
            uid = helperlib.EncryptStringAES(uid, "YOUR_AES_PASSPHRASE");
            // Each field goes through the same EncryptStringAES call with the same passphrase
            // argument before anything is sent.
            pwd = helperlib.EncryptStringAES(pwd, "YOUR_AES_PASSPHRASE");
            dln = helperlib.EncryptStringAES(dln, "YOUR_AES_PASSPHRASE");
            zip = helperlib.EncryptStringAES(zip, "YOUR_AES_PASSPHRASE");
            pn = helperlib.EncryptStringAES(pn, "YOUR_AES_PASSPHRASE");

            // CreateUser and ResetPassword return their result enum directly. That is why the call
            // sits on the background thread.
            MASH.MASH m = new MASH.MASH();

            string message = string.Empty;
            string extended = string.Empty;
            if (mode == "newuser")
            {
                MASH.CreateUserReturnValue response =  m.CreateUser(uid, pn, dln, zip, pwd);
                if (response == MASH.CreateUserReturnValue.Success)
                {
                    message = "User Sucessfully Created";
                }
                else
                {
                    message = "User Creation Failed";
                    // The enum's ToString gives the member name, which is passed to Sigin as the
                    // "extended" extra.
                    extended = response.ToString();
                }   

            }
            else
            {
                MASH.ResetPasswordReturnValue response = m.ResetPassword(uid, pn, dln, zip, pwd);
                // Only SucessfulPasswordReset counts as success. Every other value is reported as
                // "Change Password Failed" with its name.
                if (response == MASH.ResetPasswordReturnValue.SucessfulPasswordReset)
                {
                    
                    message = "Password Reset";
                }
                else
                {
                    message = "Change Password Failed";
                    extended = response.ToString();
                }
            }

                      //launch sign in
            Intent intent = new Intent();
            intent.SetClass(this, typeof(Sigin));
            intent.AddFlags(ActivityFlags.NewTask);
          intent.PutExtra("message", message);
                    intent.PutExtra("extended", extended);
            // Sigin shows the "message" extra in its no-policy text view, so the outcome appears
            // on the sign-in screen. Request code 1 routes an Ok from it back through
            // OnActivityResult.
            StartActivityForResult(intent, 1);          
        }	
    }
}
