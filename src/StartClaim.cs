/*
 * Shows the claim start screen for one policy, read from the XML string extra "policy", and binds
 * its number and insured name to two text views. A call button opens the phone dialer with a fixed
 * number. Any setup failure is passed to helperlib.ErrorHandler, and the error screen it returns
 * is opened for a result with request code 1.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using System;
using Android.Content.PM;
using Android.Content.Res;
using MelneRio.MASH;

namespace MelneRio
{
	[Activity (Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.Blank", NoHistory=false, ScreenOrientation = ScreenOrientation.Portrait)]
	public class StartClaim : Activity
	{
		/// <summary>
		/// Starts as an empty Policy, so pi.GetType() works for deserializing and the error handler
		/// can still read pi.PolicyNumber if deserializing fails.
		/// </summary>
		private Policy pi = new Policy();

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) 
		{   
			// A FirstUser result from the screen opened with request code 1 is passed on to this
			// activity's own caller along with the incoming intent, and then this activity closes.
			if (requestCode == 1 && resultCode == Result.FirstUser) 
			{
				SetResult(Result.FirstUser, this.Intent);
				Finish ();
			}
		}
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.StartClaim);

			try
			{
				pi = (Policy) helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());

				//###################################################
				//# Retrieve Policy Variables
				//###################################################
				string strPolicyNumber = "Policy #: " + pi.PolicyNumber;
				string strCustomerName = "Insured: " + pi.DisplayValue;
								
				//###################################################
				//# Bind Variables To Textviews
				//###################################################
				TextView txtCustomerName = FindViewById<TextView> (Resource.Id.txtCustomerName);
				txtCustomerName.Text = strCustomerName;
				
				TextView txtPolicyNumber = FindViewById<TextView> (Resource.Id.txtPolicyNumber);
				txtPolicyNumber.Text = strPolicyNumber;
				
				// Bind Dial
				Button btnCallNow = FindViewById<Button> (Resource.Id.btnCallNow);
				AssetManager assetManager = this.Resources.Assets;
				Typeface newFont = Typeface.CreateFromAsset(assetManager, "Helvetica Textbook LT Bold.ttf");
				btnCallNow.Click += (sender, e) =>
				{
					try
					{
						var dial = new Intent(Intent.ActionDial);
						
						// ActionDial only opens the dialer with the number filled in and does not
						// place the call; if the dialer cannot start, the failure shows as a long
						// toast.
						dial.SetData(Android.Net.Uri.Parse("tel:" + "8005550100"));
						StartActivity(dial);
					}
					catch (Exception ex)
					{
						Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
					}
				};
				
			} 
			catch (Exception ex) 
			{
				//###########################################################
				//# ******************** ERROR HANDLER
				//###########################################################                 
				StartActivityForResult(helperlib.ErrorHandler( (int) ErrorLevel.Mobile, 
				                                              ex.Message, 
				                                              ex.StackTrace, 
				                                              this, 
				                                              pi.PolicyNumber, 
				                                              0), 
				                       1);
			}
		}
	}
}
