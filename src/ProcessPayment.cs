/*
 * Sends a card payment to the MASH service and moves on to the result screen. OnCreate reads the
 * policy, amount, pay-through date and card fields from the intent, loads the stored user name and
 * password, and starts ProcessPaymentCall on a new thread. That method encrypts the user name and
 * card data with AES, calls MakePaymentByCreditCard, and reads the success flag and other
 * attributes from the result element of the XML reply. After a success it reloads the policy, then
 * starts PaymentComplete with the outcome as extras. Errors open the error screen with request
 * code 1, with the last debugtrace step added to the stack trace.
 */
using System;
using System.Text;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using System.Threading;
using System.Xml;
using System.IO;
using Mono.Data.Sqlite;

namespace MelneRio
{
    [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.BottomLogo", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]			
    public class ProcessPayment : Activity
    {
        /// <summary>
        /// The fields down to ccexp are filled from the intent in OnCreate and read by
        /// ProcessPaymentCall on the worker thread.
        /// </summary>
        public DateTime paythrudate = DateTime.Now;
        public string cardnumber = "";
        public string cardtype = "";

        public int paymentamount = 0;
        public MelneRio.MASH.Policy pi = new MelneRio.MASH.Policy();
        public string rv = string.Empty;
        public bool success = false;
        public string cvv = string.Empty;
        public string ccexp = string.Empty;

        public string username = string.Empty;
        public string password = string.Empty;

        /// <summary>
        /// Filled from the reply by ProcessPaymentCall and sent to PaymentComplete as extras; each
        /// starts empty, and a missing attribute also leaves an empty string.
        /// </summary>
        public string receiptnumber = string.Empty;
        public string approvalcode = string.Empty;
        public string aiaexpdate = string.Empty;
        public string message = string.Empty;
        public string stack = string.Empty;

        

        public RelativeLayout loading;

        /// <summary>
        /// Holds a code for the last step reached, OC:nnn in OnCreate and PPC:nnn in
        /// ProcessPaymentCall. It is added to the stack trace sent to the error screen, so a report
        /// shows where the failure happened.
        /// </summary>
        public string debugtrace = string.Empty;

        /// <summary>
        /// Back goes to Root with the current policy instead of the previous screen, and ClearTop
        /// closes the screens above Root.
        /// </summary>
        public override bool OnKeyDown(Android.Views.Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Android.Views.Keycode.Back)
            {
                Finish();
                Intent i = new Intent();
                i.SetClass(this, typeof(Root));
                i.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                i.PutExtra("policy", helperlib.SerializeObject(pi));
                StartActivityForResult(i, 1);
                Finish();
                return true;
            }

            return base.OnKeyDown(keyCode, e);
        }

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
            
                SetContentView(Resource.Layout.processpayment);
                
            try
            {
                debugtrace = "OC:001";
                pi = (MelneRio.MASH.Policy)helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());
                debugtrace = "OC:002";
                paymentamount = Intent.GetIntExtra("paymentamount", 0);
                debugtrace = "OC:003";
                // DateTime.Parse throws if the extra is missing or is not a date, which leads to
                // the catch block below.
                paythrudate = DateTime.Parse(Intent.GetStringExtra("paythrudate"));
                debugtrace = "OC:004";
                cardnumber = Intent.GetStringExtra("cardnumber");
                debugtrace = "OC:005";
                cardtype = Intent.GetStringExtra("cardtype");
                debugtrace = "OC:006";
                cvv = Intent.GetStringExtra("cvv");
                debugtrace = "OC:007";
                ccexp = Intent.GetStringExtra("ccexp");
                debugtrace = "OC:008";
                loading = FindViewById<RelativeLayout>(Resource.Id.viewLoading);
                debugtrace = "OC:009";
                // Fills username and password by reference; the user name is sent with the
                // payment, and both are used to reload the policy after a success.
                helperlib.GetLocalAuthentication(ref username, ref password);
                debugtrace = "OC:010";
                // The service call runs off the UI thread, and OnCreate returns right after
                // starting it.
                Thread ppc = new Thread(new ThreadStart(this.ProcessPaymentCall));
                debugtrace = "OC:011";
                ppc.Start();
            }
            catch (System.Exception ex)
            {
                StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace + Environment.NewLine + debugtrace, this, pi.PolicyNumber, 0), 1);
            }
        }

        void ProcessPaymentCall()
        {
            debugtrace = "PPC:001";
            string devicemanufacturer = Android.OS.Build.Manufacturer + " - " + Android.OS.Build.Model;
            debugtrace = "PPC:002";
            string androidversion = Android.OS.Build.VERSION.Release;

            try
            {

                debugtrace = "PPC:003";
                MelneRio.MASH.MASH mh = new MelneRio.MASH.MASH();
                debugtrace = "PPC:004";
                short tries = 0;
                debugtrace = "PPC:005";
                // The payment may have been charged even when the call fails, so a failure is
                // not tried again; a successful call sets tries to 99 to leave the loop.
                while (tries < 3)
                {
                    try
                    {
                        debugtrace = "PPC:006";
                        tries++;
                        debugtrace = "PPC:007";
                        // User name, card number, expiry and CVV are each encrypted before
                        // sending; the amount, device maker and model, and Android version are
                        // sent as they are.
                        rv = mh.MakePaymentByCreditCard(helperlib.EncryptStringAES(username,"YOUR_AES_PASSPHRASE"), helperlib.EncryptStringAES(cardnumber,"YOUR_AES_PASSPHRASE"),helperlib.EncryptStringAES(ccexp,"YOUR_AES_PASSPHRASE"), helperlib.EncryptStringAES(cvv,"YOUR_AES_PASSPHRASE"), paymentamount,devicemanufacturer,androidversion);
                        debugtrace = "PPC:008";
                        tries = 99;
                    }
                    catch (Exception ex)
                    {
                        // The error screen opens once and the payment ends here.
                        StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace + Environment.NewLine + debugtrace, this, pi.PolicyNumber, 0), 1);
                        return;
                    }
                }

                debugtrace = "PPC:009";

                // The reply is parsed with an XML declaration put in front.
                StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
                debugtrace = "PPC:010";
                sb.Append(rv);
                debugtrace = "PPC:011";
                using (XmlReader reader = System.Xml.XmlReader.Create(new StringReader(sb.ToString())))
                {
                    debugtrace = "PPC:012";
                    // Moves to the first result element, and every attribute read below belongs to
                    // it.
                    reader.ReadToFollowing("result");
                    debugtrace = "PPC:013";
                    // When the attribute is missing, MoveToAttribute leaves the reader on the
                    // element, whose Value is empty, so a missing success attribute counts as a
                    // failure.
                    reader.MoveToAttribute("success");
                    debugtrace = "PPC:014";
                    if (reader.Value.ToLower() == "true")
                    {
                        debugtrace = "PPC:015";
                        success = true;
                        debugtrace = "PPC:016";
                        reader.MoveToAttribute("message");
                        debugtrace = "PPC:017";
                        // The Name check catches a missing attribute: the reader then still sits
                        // on result, so the field is set to empty instead of taking the element's
                        // value.
                        message = reader.Name == "message" ? reader.Value : string.Empty;
                        debugtrace = "PPC:018";
                        reader.MoveToAttribute("receipt_number");
                        debugtrace = "PPC:019";
                        receiptnumber = reader.Name == "receipt_number" ? reader.Value : string.Empty;
                        debugtrace = "PPC:020";
                        reader.MoveToAttribute("approval_code");
                        debugtrace = "PPC:021";
                        approvalcode = reader.Name == "approval_code" ? reader.Value : string.Empty;
                        debugtrace = "PPC:022";
                        // The "exp_date_dorvivio" attribute is stored in aiaexpdate and passed on
                        // as "aiaexpdate".
                        reader.MoveToAttribute("exp_date_dorvivio");
                        debugtrace = "PPC:023";
                        aiaexpdate = reader.Name == "exp_date_dorvivio" ? reader.Value : string.Empty;
                    }
                    else
                    {
                        debugtrace = "PPC:024";
                        success = false;
                        debugtrace = "PPC:025";
                        reader.MoveToAttribute("message");
                        debugtrace = "PPC:026";
                        message = reader.Name == "message" ? reader.Value : string.Empty;
                        debugtrace = "PPC:027";
                        reader.MoveToAttribute("stack");
                        debugtrace = "PPC:028";
                        stack = reader.Name == "stack" ? reader.Value : string.Empty;
                    }

                }

                debugtrace = "PPC:029";
                if (success)
                {
                    debugtrace = "PPC:030";
                    // After a successful payment the policy is loaded again for this user, so
                    // PaymentComplete and later screens get its state after the payment.
                    pi = mh.LoadPolicyForUser(helperlib.EncryptStringAES(username, "YOUR_AES_PASSPHRASE"), helperlib.EncryptStringAES(password, "YOUR_AES_PASSPHRASE"));
                }

                debugtrace = "PPC:031";

                // PaymentComplete gets every outcome field as an extra, and this screen finishes
                // right after starting it.
                Intent i = new Intent();
                debugtrace = "PPC:032";
                i.SetClass(this, typeof(PaymentComplete));
                debugtrace = "PPC:033";
                i.AddFlags(ActivityFlags.NewTask);
                debugtrace = "PPC:034";
                i.PutExtra("policy", helperlib.SerializeObject(pi));
                debugtrace = "PPC:035";
                i.PutExtra("success", success);
                debugtrace = "PPC:036";
                i.PutExtra("message", message);
                debugtrace = "PPC:037";
                i.PutExtra("receiptnumber", receiptnumber);
                debugtrace = "PPC:038";
                i.PutExtra("approvalcode", approvalcode);
                debugtrace = "PPC:039";
                i.PutExtra("aiaexpdate", aiaexpdate);
                debugtrace = "PPC:040";
                i.PutExtra("stack", stack);
                debugtrace = "PPC:041";
                StartActivity(i);
                debugtrace = "PPC:042";
                Finish();

            }
            catch (System.Exception ex)
            {
                // A failure while parsing, reloading or starting the next screen also opens the
                // error screen, tagged with the last step reached.
                StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace + Environment.NewLine + debugtrace, this, pi.PolicyNumber, 0), 1);
            }
        }
    }

    
}
