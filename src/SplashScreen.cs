/*
 * Acts as the launcher screen: on creation it starts the Sigin activity with an empty "message"
 * extra and request code 1, and shows nothing itself. If Sigin returns Ok, this screen passes Ok
 * on and finishes. The activity is marked to keep no history entry.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using MelneRio.Code;
using MelneRio.MASH;
using MASH = MelneRio.MASH;

namespace MelneRio
{
	[Activity(Label = "My Happy Car", MainLauncher = true, Icon = "@drawable/icon", Theme = "@style/Theme.Splash", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]			
	public class SplashScreen : Activity
	{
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
            Intent i = new Intent();
			i.SetClass(this, typeof(Sigin));
            i.AddFlags(ActivityFlags.NewTask);
            i.PutExtra("message","");
            StartActivityForResult(i,1);
		}
	}
}
