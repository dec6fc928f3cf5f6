/*
 * Sign-in screen. It prefills username and password from helperlib's local store and shows an
 * optional "message" extra. Sign in saves the typed credentials back and starts LoadData with them
 * as "uid" and "pwd". Two buttons open UserMaintenance in "newuser" or "reset" mode, and Cancel
 * just finishes. A setup exception opens the error screen with request code 1.
 */
using System;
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
          /// <summary>
          /// NoHistory finishes this screen once the user navigates away from it, such as after
          /// starting LoadData or UserMaintenance.
          /// </summary>
          [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.BottomLogo", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class Sigin : Activity
    {     
        /// <summary>
        /// Passes an Ok from a request-code-1 screen to this screen's caller and closes, matching
        /// the other activities' chaining.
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
            SetContentView(Resource.Layout.Sigin);

            try
            {

                // GetStringExtra returns null when no "message" was passed, and the no-policy text
                // view then shows nothing.
                string message = Intent.GetStringExtra("message");
                RelativeLayout loading = FindViewById<RelativeLayout>(Resource.Id.Sigin_RelativeLayout_Loading);
                TextView loadingtext = FindViewById<TextView>(Resource.Id.Signin_TextView_Loading);

                TextView screentitle = FindViewById<TextView>(Resource.Id.Signin_TitleText);

                EditText edittext_password = FindViewById<EditText>(Resource.Id.Signin_EditText_Password);
                EditText edittext_username = FindViewById<EditText>(Resource.Id.Signin_EditText_Username);

                Button bu_Signin = FindViewById<Button>(Resource.Id.Signin_Button_Signin);
                Button bu_cancel = FindViewById<Button>(Resource.Id.Signin_Button_Cancel);

                TextView outofpolicy = FindViewById<TextView>(Resource.Id.Signin_textview_nopolicy);
                Button bu_newuser = FindViewById<Button>(Resource.Id.Signin_Button_NewUserMaintenance);
                Button bu_forgoten = FindViewById<Button>(Resource.Id.Signin_Button_Forgoten);
                               
                string un = string.Empty;
                string pw = string.Empty;

                // un and pw start empty and are filled through ref, so the fields stay blank if
                // nothing is assigned to them.
                helperlib.GetLocalAuthentication(ref un, ref pw);

                edittext_username.Text = un;
                edittext_password.Text = pw;


                outofpolicy.Text = message;           
   
                bu_Signin.Click += delegate
                {
                    // Credentials are stored exactly as typed, but the "uid" extra below is
                    // trimmed. A username typed as " bob " is saved with its spaces and sent as
                    // "bob".
                    helperlib.PutLocalAuthentication(edittext_username.Text, edittext_password.Text);
                    
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(LoadData));

                    // NewTask starts LoadData as a new task from this activity.
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("uid", edittext_username.Text.Trim());
                    intent.PutExtra("pwd",  edittext_password.Text);

                    StartActivity(intent);              
                };

                bu_newuser.Click += delegate
                {
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(UserMaintenance));
                    intent.AddFlags(ActivityFlags.NewTask);

                    // UserMaintenance compares "mode" to "newuser" exactly. Any other value,
                    // including "reset" below, gives the password reset form.
                    intent.PutExtra("mode", "newuser");

                    StartActivity(intent);              
                };

                bu_forgoten.Click += delegate
                {
                   Intent intent = new Intent();
                    intent.SetClass(this, typeof(UserMaintenance));
                    intent.AddFlags(ActivityFlags.NewTask);

                    intent.PutExtra("mode", "reset");

                    StartActivity(intent);              
                };

                bu_cancel.Click += delegate
                {
                    // Finishes without setting a result, so the caller receives the default
                    // cancelled result.
                    this.Finish();              
                };
            } 
            catch (Exception ex)
            {
                // Passes an empty policy number because no policy is known at sign-in.
                StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this, "", 0), 1);
            }
        }	
    }
}
