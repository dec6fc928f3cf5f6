/*
 * Shows the outcome of a card payment from the extras that ProcessPayment sets: on success a title
 * with the receipt number and approval code, on failure the message and stack text. After a
 * success the CanTakePayment flag is cleared on the local copy of the policy. The Done button then
 * starts Root with this policy serialized and clears the activities above Root. The screen keeps
 * no history entry.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Mono.Data.Sqlite;

namespace MelneRio
{
    [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.BottomLogo", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]			
    public class PaymentComplete : Activity
    {
        public MelneRio.MASH.Policy pi = new MelneRio.MASH.Policy();

        public bool success = false;
        public string receiptnumber = string.Empty;
        public string approvalcode = string.Empty;
        public string aiaexpdate = string.Empty;
        public string message = string.Empty;
        public string stack = string.Empty;

        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
            if (requestCode == 1)
            {
                if (resultCode == Result.Ok)
                {
                    SetResult(Result.Ok, Intent);
                    Finish();
                }
            }
        }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.paymentcomplete);
            
            var messagetext = FindViewById<TextView>(Resource.Id.message);
            var title = FindViewById<TextView>(Resource.Id.title);
            var done = FindViewById<Button>(Resource.Id.buttonDone);
            try
            {

                pi = (MelneRio.MASH.Policy)helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());
                // Defaults to false when the extra is missing, so an absent flag shows the failure
                // text.
                success = Intent.GetBooleanExtra("success", false);
                message = Intent.GetStringExtra("message");
                receiptnumber = Intent.GetStringExtra("receiptnumber");
                approvalcode = Intent.GetStringExtra("approvalcode");
                aiaexpdate = Intent.GetStringExtra("aiaexpdate");
                stack = Intent.GetStringExtra("stack");
                done.Click += delegate
                    {
                        Intent rootview = new Intent();
                        rootview.SetClass(this, typeof(Root));
                        // With ClearTop, an existing Root in the task is brought forward and the
                        // screens above it are closed.
                        rootview.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                        // Passes the policy as changed here, so after a success Root receives it
                        // with CanTakePayment set to false.
                        rootview.PutExtra("policy", helperlib.SerializeObject(pi));
                        StartActivity(rootview);
                    };

                if (success)
                {
                    title.Text = "Payment Processed";
                    messagetext.Text = "Your payment has successfully processed.\n\nReceipt Number: " + receiptnumber + "\n\nApproval Code: " + approvalcode;
                    // Set only on the local copy; it reaches other screens only through the Done
                    // button's extra.
                    pi.CanTakePayment = false;
                }
                else
                {
                    title.Text = "Unable to Process Payment";
                    // The message and stack text from the service are shown one after the other,
                    // separated by a newline.
                    messagetext.Text = message + "\n" + stack;
                }

            }
            catch (System.Exception ex)
            {
                // The error screen uses request code 1, so OnActivityResult closes this screen
                // when that one returns Ok.
                StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this, pi.PolicyNumber, 0), 1);
            }
        }
    }
}
