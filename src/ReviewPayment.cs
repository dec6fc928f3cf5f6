/*
 * Shows a card payment for confirmation before it is sent. The policy, amount, pay-through date
 * and card details arrive as intent extras and are displayed through helperlib formatters. The pay
 * button forwards all of them to ProcessPayment. The back button returns to Root and clears the
 * activities above it. A FirstUser result on request code 1 is passed on to this screen's caller,
 * and any exception during setup opens the screen that helperlib.ErrorHandler builds.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using MelneRio.MASH;

namespace MelneRio
{
    [Activity (Label = "My Happy Car",  MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.Blank", NoHistory=false, ScreenOrientation= Android.Content.PM.ScreenOrientation.Portrait)]
    public class ReviewPayment : Activity
    {
        /// <summary>
        /// Kept non-null so pi.GetType() and the catch block's pi.PolicyNumber work even if
        /// deserialization fails.
        /// </summary>
        Policy pi = new Policy();

        /// <summary>
        /// The error screen is started with request code 1. A FirstUser result from it is forwarded
        /// to the caller and this screen closes.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if ((requestCode == 1) && (resultCode == Result.FirstUser))
            {
                this.SetResult(Result.FirstUser, this.Intent);
                this.Finish();
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.review_payment);

            try
            {
                pi = (Policy)helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());
                // The amount is a whole-number extra and becomes 0 when it is missing.
                int paymentamount = Intent.GetIntExtra("paymentamount", 0);
                // A missing or unparseable date makes Parse throw, which skips the rest of setup
                // and opens the error screen.
                DateTime paythrudate = DateTime.Parse(Intent.GetStringExtra("paythrudate"));
                string cardnumber = Intent.GetStringExtra("cardnumber");
                string cardtype = Intent.GetStringExtra("cardtype");
                // Needs at least four characters in cardnumber. A shorter or null number throws
                // here and setup ends in the catch.
                string paymentmethod = cardtype + " | Card #: *" + cardnumber.Substring(cardnumber.Length - 4);
                string cvv = Intent.GetStringExtra("cvv");
                string ccexp = Intent.GetStringExtra("ccexp");

                //==== controls specific to this view
                TextView pi_PolicyNumber = FindViewById<TextView>(Resource.Id.pi_PolicyNumber);
                TextView pi_PrimaryInsured = FindViewById<TextView>(Resource.Id.pi_PrimaryInsured);
                TextView pb_AmountDueHeader = FindViewById<TextView>(Resource.Id.pb_AmountDueHeader);
                TextView rp_PaymentMessage = FindViewById<TextView>(Resource.Id.rp_PaymentMessage);
                TextView pb_PaidThroughDate = FindViewById<TextView>(Resource.Id.pb_PaidThroughDate);
                TextView pb_PaymentMethod = FindViewById<TextView>(Resource.Id.pb_PaymentMethod);
                Button pb_PaymentButton = FindViewById<Button>(Resource.Id.pb_PaymentButton);
                Button pb_ButtonBack = FindViewById<Button>(Resource.Id.pb_ButtonBack);

                pi_PolicyNumber.Text = helperlib.GetPolicyNumberText(pi.PolicyNumber);
                pi_PrimaryInsured.Text = helperlib.GetPrimaryInsuredText(pi.DisplayValue);
                pb_AmountDueHeader.Text = helperlib.GetReviewPaymentAmountText(paymentamount);

                // The paid-through date is shown only when the pending payment's status is Active.
                // Any other status leaves the line blank.
                if (pi.PendingPaymentDetail.d_policystatus == PolicyStatus.Active)
                {
                    pb_PaidThroughDate.Text = helperlib.GetReviewPaidThroughDate(paythrudate);
                }
                else
                {
                    pb_PaidThroughDate.Text = "";
                }

                pb_PaymentMethod.Text = helperlib.GetReviewPaymentMethod(cardtype, cardnumber);
                rp_PaymentMessage.Text = helperlib.GetReviewPaymentMessage(paymentamount, pi.PolicyNumber);

                pb_PaymentButton.Click += delegate
                {
                    Intent n = new Intent();
                    n.SetClass(this, typeof(ProcessPayment));
                    n.AddFlags(ActivityFlags.NewTask);   // must have this, or crash
                    n.PutExtra("policy", helperlib.SerializeObject(pi));
                    n.PutExtra("paymentamount", paymentamount);
                    // The date is forwarded as its short date string, so the time of day is not
                    // carried to ProcessPayment.
                    n.PutExtra("paythrudate", paythrudate.ToShortDateString());
                    n.PutExtra("cardnumber", cardnumber);
                    n.PutExtra("cardtype", cardtype);
                    n.PutExtra("cvv", cvv);
                    n.PutExtra("ccexp", ccexp);
                    StartActivity(n);
                };

                // back to the root
                pb_ButtonBack.Click += delegate
                   {
                       Intent n = new Intent();
                       n.SetClass(this, typeof(Root));
                       // ClearTop closes any activities above an existing Root instance, so
                       // backing out of Root does not return to this review screen.
                       n.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);   // must have this, or crash
                       n.PutExtra("policy", helperlib.SerializeObject(pi));
                       StartActivity(n);
                   };
            }
            catch( Exception ex)
            {
                this.StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this, pi.PolicyNumber, 0), 1);
            }

        }
    }
}
