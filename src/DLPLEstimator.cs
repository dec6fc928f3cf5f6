/*
 * Lets the user pick an estimated monthly mileage with up and down buttons in steps of 25,
 * starting at 250 and kept within 0 to 999, and shows it as three single digits. After each change
 * OutputMiles shows two percentages from helperlib.CalculateDLPL, or zero for both above 833
 * miles. A call button dials the agency phone from the policy passed in the intent, and errors
 * during setup open the error screen with request code 1.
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
using Android.Content.Res;


namespace MelneRio
{
    [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.Blank", NoHistory = false, ScreenOrientation = ScreenOrientation.Portrait)]			
    public class DLPLEstimator : Activity
    {

        MelneRio.MASH.Policy pi = new MelneRio.MASH.Policy();
        /// <summary>
        /// Shared by both click handlers and OutputMiles; the handlers keep it between 0 and 999.
        /// </summary>
        int milespermonth = 250;

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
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

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.dlpl_estimator);

            try
            {
                pi = (MelneRio.MASH.Policy)helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());

                // Drawn once before any click so the starting value of 250 and its percentages
                // show at once.
                OutputMiles();

                var tu = FindViewById<Button>(Resource.Id.thumbup);
                tu.Click += delegate
                {
                    milespermonth += 25;
                    // Capped at 999 because the display has three digits; from 975 one more step
                    // gives 1000, which is cut to 999.
                    if (milespermonth > 999)
                    {
                        milespermonth = 999;
                    }
                    OutputMiles();
                };
                var td = FindViewById<Button>(Resource.Id.thumbdown);
                td.Click += delegate
                {
                    milespermonth -= 25;
                    // Only reachable by stepping down from the cap: 999 - 25 = 974, which is moved
                    // to 975 so the value returns to the 25 grid.
                    if (milespermonth == 974)
                    {
                        milespermonth = 975;
                    }
                    if (milespermonth < 0)
                    {
                        milespermonth = 0;
                    }
                    OutputMiles();
                };

                var buttonCallus = FindViewById<Button>(Resource.Id.callus);
                buttonCallus.Text = "Call your agent to start - " + pi.AgencyPhone;

                AssetManager assets = this.Resources.Assets;
                Typeface tf = Typeface.CreateFromAsset(assets, "Helvetica LT Condensed Light.ttf");
                buttonCallus.Click += delegate
                {
                    try
                    {
                        // Parentheses and hyphens are removed before the tel: URI is built, while
                        // spaces are kept. ActionDial opens the dialer with the number filled in
                        // and does not place the call, and a failure here shows a toast instead of
                        // the error screen.
                        var uri = Android.Net.Uri.Parse("tel:" + pi.AgencyPhone.Replace("(", "").Replace(")", "").Replace("-", ""));
                        var intent = new Intent(Intent.ActionDial);
                        intent.SetData(uri);
                        StartActivity(intent);
                    }
                    catch(Exception ex)
                    {
                        Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
                    }
                };
            }
            catch (Exception ex)
            {
                StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this, pi.PolicyNumber, 0), 1);
            }

        }

        void OutputMiles()
        {
            // Pads to three digits so each TextView gets one character: 75 becomes "075" and shows
            // 0, 7 and 5.
            string mpm = milespermonth.ToString().PadLeft(3, '0');
            var mpm1 = FindViewById<TextView>(Resource.Id.mpm1);
            var mpm2 = FindViewById<TextView>(Resource.Id.mpm2);
            var mpm3 = FindViewById<TextView>(Resource.Id.mpm3);
            mpm1.Text = mpm.Substring(0, 1);
            mpm2.Text = mpm.Substring(1, 1);
            mpm3.Text = mpm.Substring(2, 1);

            double dl = 0;
            double pl = 0;
            // Above 833 miles both percentages show as 0% and CalculateDLPL is not called; at 833
            // or less it fills pl and dl by reference.
            if (milespermonth > 833)
            {
                dl = 0;
                pl = 0;
            }
            else
            {
                helperlib.CalculateDLPL(milespermonth, ref pl, ref dl);
            }

            var dlpercent = FindViewById<TextView>(Resource.Id.dlp);
            var plpercent = FindViewById<TextView>(Resource.Id.plp);
            dlpercent.Text = dl.ToString() + "%";
            plpercent.Text = pl.ToString() + "%";
        }
    }
}
