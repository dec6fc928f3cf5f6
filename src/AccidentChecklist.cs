/*
 * Shows an accident checklist for one policy. The policy arrives as a serialized "policy" string
 * extra and is deserialized. Its number and insured display value go into two header views, and
 * nine text views are filled with HTML-formatted instructions. Any exception during setup opens
 * the error screen with request code 1. When that screen returns Ok, OnActivityResult passes Ok to
 * this screen's caller and closes, so the result moves up the activity stack.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace MelneRio
{
    [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.Blank", NoHistory = false, ScreenOrientation = ScreenOrientation.Portrait)]
    public class AccidentChecklist : Activity
    {
        #region private fields

        /// <summary>
        /// Starts as a fresh instance so pi.GetType() can name the target type for deserialization.
        /// If the deserialization call throws, pi still holds this instance when the catch block
        /// reads its PolicyNumber.
        /// </summary>
        MASH.Policy pi = new MASH.Policy();

        #endregion

        #region Activity events

        /// <summary>
        /// Only request code 1 is handled, which is the error screen launched from the catch block.
        /// Any other code, or a result other than Ok, leaves this screen open.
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

        /// <summary>
        /// Called when the activity is created. 
        /// </summary>
        /// <param name="bundle">Bundle.</param>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.AccidentChecklist);

            // Deserialization, view lookups and text setup share one try block. A missing extra or
            // an absent view id therefore skips every later step and routes to the error screen
            // instead.
            try
            {
                //deserialize the policy. 
                pi = (MASH.Policy)helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());

                //create display value
                string num = "Policy #: " + pi.PolicyNumber;
                // The two header strings are built first and written to their views below, so a
                // failed view lookup leaves both headers unset.
                string dv = "Insured: " + pi.DisplayValue;

                //get widget references org details.
                TextView dvw = FindViewById<TextView>(Resource.Id.AccidentChecklist_policy_display);
                dvw.Text = dv;
                TextView lpnw = FindViewById<TextView>(Resource.Id.AccidentChecklist_policy_number);
                lpnw.Text = num;

                //list of actions
                TextView a1 = FindViewById<TextView>(Resource.Id.AccidentChecklist_TextView_1);
                // FromHtml turns the bold tags and &nbsp; into styled text, so the label and the
                // rest of the sentence stay joined by a non-breaking space.
                a1.SetText(Android.Text.Html.FromHtml("<b>Move to a safe location</b>&nbsp;if you or your car is creating a safety hazard or if you're concerned with your safety."), TextView.BufferType.Normal);

                TextView a2 = FindViewById<TextView>(Resource.Id.AccidentChecklist_TextView_2);
                a2.SetText(Android.Text.Html.FromHtml("<b>Do not leave the scene of the accident.</b>"), TextView.BufferType.Normal);

                TextView a3 = FindViewById<TextView>(Resource.Id.AccidentChecklist_TextView_3);
                a3.SetText(Android.Text.Html.FromHtml("<b>Call the police</b>&nbsp;and follow their instructions."), TextView.BufferType.Normal);

                TextView a4 = FindViewById<TextView>(Resource.Id.AccidentChecklist_TextView_4);
                a4.SetText(Android.Text.Html.FromHtml("<b>Call 911</b>&nbsp;if there are any injuries."), TextView.BufferType.Normal);

                TextView a5 = FindViewById<TextView>(Resource.Id.AccidentChecklist_TextView_5);
                // FromHtml keeps the tel: anchor in the text as a link span around the displayed
                // number.
                a5.SetText(Android.Text.Html.FromHtml("In minor accidents, the police may instruct you to exchange information and then contact us – <a href='tel:8005550100'>800-555-0100</a>."), TextView.BufferType.Normal);

                TextView a6 = FindViewById<TextView>(Resource.Id.AccidentChecklist_TextView_6);
                a6.SetText(Android.Text.Html.FromHtml("<b>Do not discuss who is at fault</b>&nbsp;with other parties."), TextView.BufferType.Normal);

                TextView a7 = FindViewById<TextView>(Resource.Id.AccidentChecklist_TextView_7);
                // This item mixes a bold lead-in with an inline tel: link, so it relies on
                // FromHtml handling both tags in one string.
                a7.SetText(Android.Text.Html.FromHtml("<b>Do not disclose your policy details.</b>&nbsp;You should only share your drivers license number, that you're insured with us, provide your policy number, and provide DORVIVIO's phone number (<a href='tel:8005550100'>800-555-0100</a>)."), TextView.BufferType.Normal);

                TextView a8 = FindViewById<TextView>(Resource.Id.AccidentChecklist_TextView_8);
                a8.SetText(Android.Text.Html.FromHtml("<b>Collect as much information as you can</b>&nbsp;about the other drivers, including photos if possible."), TextView.BufferType.Normal);

                TextView a9 = FindViewById<TextView>(Resource.Id.AccidentChecklist_TextView_9);
                a9.SetText(Android.Text.Html.FromHtml("<b>If possible</b>&nbsp;take pictures of the accident including <b>All Vehicles</b>, <b>Damaged Property</b> and <b>Skid Marks</b> if it is safe to do so."), TextView.BufferType.Normal);

                Android.Content.Res.AssetManager assets = this.Resources.Assets;
                // CreateFromAsset throws if the named font file is missing from the assets, which
                // sends the screen to the error handler like any other setup failure.
                Android.Graphics.Typeface font = Android.Graphics.Typeface.CreateFromAsset(assets, "Helvetica Textbook LT Bold.ttf");

            }
            catch (Exception ex)
            {
                // ErrorHandler builds the error-screen Intent from the exception text, the stack
                // trace, this activity and the policy number. Request code 1 links its result back
                // to OnActivityResult above.
                StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this, pi.PolicyNumber, 0), 1);
            }
        }
        #endregion
    }
}
