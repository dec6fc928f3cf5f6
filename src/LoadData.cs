/*
 * Signs the user in and fetches their policy before the main screen opens. OnCreate reads the uid
 * and pwd extras and starts LoadPolicyInfo on a separate thread. That thread checks the network,
 * encrypts both values with helperlib.EncryptStringAES, and asks MASH for the policy, retrying
 * when a call throws. A rejected or failed load goes back to Sigin with text in the "message"
 * extra. A good one starts Root with the policy serialized into the "policy" extra, and any other
 * exception goes to helperlib.ErrorHandler.
 */
using System;
using System.Web;
using System.Xml.Serialization;
using System.Threading;
using Android;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.OS;
using Android.Widget;
using Android.Content.PM;
using Android.Net;
using Android.Runtime;

using Android.Text;
using MelneRio.MASH;
using Mono.Data.Sqlite;
using MelneRio.Code;

namespace MelneRio
{
    /// <summary>
    /// NoHistory keeps this screen out of the back stack, so once it moves on to Sigin or Root,
    /// Back does not return here.
    /// </summary>
    [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.BottomLogo", NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]            
    public class LoadData : Activity
    {
        public String uid = String.Empty;
        public String pwd = String.Empty;

        /// <summary>
        /// A FirstUser result for request code 1 is handed up unchanged to whatever started this
        /// activity, which then finishes; other results are ignored.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if ((requestCode == 1) && (resultCode == Result.FirstUser))
            {
                SetResult(Result.FirstUser, Intent);
                Finish();
            }

        }

        protected override void OnCreate(Bundle bundle)
        {

            SetContentView(Resource.Layout.loadlayout);

            try
            {
                base.OnCreate(bundle);

                uid = Intent.GetStringExtra("uid");
                pwd = Intent.GetStringExtra("pwd");

                // The network check and the service call run on this new thread rather than inside
                // OnCreate, so OnCreate returns right after starting it.
                Thread thread = new Thread(new ThreadStart(LoadPolicyInfo));
                thread.Start();
            }
            catch (Exception ex)
            {
                StartActivity(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this));
            }
        }

        private void LoadPolicyInfo()
        {
            try
            {
                ConnectivityManager cm = (ConnectivityManager)GetSystemService(ConnectivityService);
                // Counts as connected only when there is an active network that is both available
                // and connected or connecting; a null ActiveNetworkInfo counts as offline.
                bool connected = !(cm.ActiveNetworkInfo == null || (!cm.ActiveNetworkInfo.IsAvailable || !cm.ActiveNetworkInfo.IsConnectedOrConnecting));
               
                if (!connected)
                {
                    Intent IError = new Intent();
                    IError.SetClass(this, typeof(Sigin));
                    IError.AddFlags(ActivityFlags.NewTask);
                    IError.PutExtra("message", "Unable to connect to the Internet.");
                    StartActivity(IError);
                    IError.Dispose();
                }
                else
                {
                    MASH.MASH m = new MASH.MASH();
                    // Both credentials are passed to LoadPolicyForUser only in encrypted form.
                    String encryptedUID = helperlib.EncryptStringAES(uid, "YOUR_AES_PASSPHRASE");
                    String encryptedPWD = helperlib.EncryptStringAES(pwd, "YOUR_AES_PASSPHRASE");

                    Policy pl = new Policy();
                    short tries = 0;
                    Boolean Success = false;
                    Exception error = null;

                    // The service is tried up to three times. A success sets tries to 99, which
                    // ends the loop. An exception is kept so the next attempt can run.
                    while (tries < 3)
                    {
                        try
                        {
                            tries++;
                            pl = m.LoadPolicyForUser(encryptedUID, encryptedPWD);
                            Success = true;
                            tries = 99;
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                    }

                    // The sign-in is rejected if there is no policy number, if every attempt
                    // failed, or if the policy id is 0. A failed call shows the last error, the
                    // other two cases the invalid-credentials message.
                    if ((pl.PolicyNumber == String.Empty) || (Success == false) || (pl.d_policy_id ==0))
                    {
                        Intent IError = new Intent();
                        IError.SetClass(this, typeof(Sigin));
                        IError.AddFlags(ActivityFlags.NewTask);
                        // Success is false here only when every attempt threw, so error is always
                        // set when its Message is read.
                        IError.PutExtra("message", Success ? "Invalid Username or Password" : error.Message);
                        m = null;
                        StartActivity(IError);
                        IError.Dispose();
                    }
                    else
                    {
                        Intent rootview = new Intent();
                        rootview.SetClass(this, typeof(Root));
                        rootview.AddFlags(ActivityFlags.NewTask);
                        // Root reads the policy back from this "policy" extra and hands the same
                        // serialized form on to each screen it opens.
                        rootview.PutExtra("policy", helperlib.SerializeObject(pl));

                        m = null;
                        StartActivity(rootview);
                        rootview.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                StartActivity(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this));
            }
        }
    }
}
