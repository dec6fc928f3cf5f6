/*
 * Shows the error layout. Tapping Continue returns Ok with the launching intent and finishes;
 * screens that opened it with request code 1 take that Ok as the signal to finish too, passing it
 * up the stack.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;

namespace MelneRio
{
    [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.BottomLogo", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ErrorPage : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ErrorPage);

           

            Button bu_Continue = FindViewById<Button>(Resource.Id.ErrorPage_Button_Continue);
            // Ok is the only result this screen sets. Leaving it any other way gives its caller
            // the default cancelled result.
            bu_Continue.Click += delegate
            {
                this.SetResult(Result.Ok, this.Intent);
                this.Finish();
            };
        }    
    }
}
