/*
 * Three activities that show a policy passed between screens as a serialized string in the
 * "policy" extra. Root is the policy menu: it fills in the insured name and number, sets the Pay
 * Now button from the EFT, payment and cancellation flags, and opens each feature screen with
 * request code 1, passing the policy on. ViewIDCard draws an insurance ID card for the vehicle
 * whose VIN arrives in the "vin" extra, with legal footer text chosen by state. PayMyWay only
 * loads its layout and the policy. ViewIDCard and Root pass a FirstUser result for request code 1
 * up to their own caller and finish, so such a result travels back through each screen that
 * handles it.
 */
using System;
using System.Web;
using Android;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.OS;
using Android.Widget;
using Android.Runtime;
using Android.Text;
using MelneRio.MASH;
using Mono.Data.Sqlite;
using MelneRio.Code;

namespace MelneRio
{
    /// <summary>
    /// The card is always shown in landscape. NoHistory is false, so Back returns here from any
    /// screen this one starts.
    /// </summary>
    [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.Blank", NoHistory = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape)]            
    public class ViewIDCard : Activity
    {
        private String source;
        /// <summary>
        /// Starts as an empty Policy so its type can be passed to DeserializeObject, and so the
        /// catch block can still read PolicyNumber when deserialization fails.
        /// </summary>
        private Policy pi = new Policy();

        /// <summary>
        /// Request code 1 is the one the catch block uses for the error screen; a FirstUser result
        /// from it is passed up unchanged and this screen closes.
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
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.viewidcard);
                // The whole policy, including vehicles, drivers and address, comes from the
                // "policy" extra; nothing is fetched here.
                pi = (Policy)helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());

                Vehicle vehicle = new Vehicle();
                String vin = Intent.GetStringExtra("vin");
                source = Intent.GetStringExtra("source");
                // Every vehicle is compared, with surrounding spaces trimmed on both sides. There
                // is no break, so the last match wins, and if none matches the card uses the
                // freshly constructed Vehicle.
                foreach (Vehicle v in pi.Vehicles)
                {
                    if (vin.Trim() == v.VIN.Trim())
                        vehicle = v;
                }

                TextView tvPolicy = FindViewById<TextView>(Resource.Id.policynumber);
                tvPolicy.Text = pi.PolicyNumber;

                TextView tvDates = FindViewById<TextView>(Resource.Id.tvdates);

                // A cancelled policy, or one under legal notice of cancellation, shows its cancel
                // date as the end date. A Cars policy shows the later of the active and
                // pending-payment expiry dates, so 03/15 and 04/15 give 04/15. Any other type
                // shows the active expiry date.
                DateTime date = DateTime.Now;
                if (pi.Cancelled == true)
                    date = pi.CancelDate.Value;
                else if (pi.LegalCancelNotice == LegalCancelNoticeStatus.LegalNoticeOfCancellation)
                    date = pi.CancelDate.Value;
                else if (pi.d_policytype == PolicyType.Cars)
                {
                    if (pi.ActiveExpDate > pi.PendingPaymentDetail.ExpDate)
                        date = pi.ActiveExpDate;
                    else
                        date = pi.PendingPaymentDetail.ExpDate;
                }
                else
                    date = pi.ActiveExpDate;
                
                
                // Builds "MM/DD/YY to MM/DD/YY" from the active effective date and the end date
                // chosen above. Month and day are padded to two digits, and Substring(2) keeps the
                // last two digits of a four-digit year, so 3 Jan 2024 to 15 Apr 2025 gives
                // "01/03/24 to 04/15/25".
                tvDates.Text = pi.ActiveEffDate.Month.ToString().Trim().PadLeft(2, '0') + "/" + pi.ActiveEffDate.Day.ToString().Trim().PadLeft(2, '0') + "/" +
                pi.ActiveEffDate.Year.ToString().Substring(2) + " to " + date.Month.ToString().Trim().PadLeft(2, '0') + "/" + date.Day.ToString().Trim().PadLeft(2, '0') + "/" +
                date.Year.ToString().Substring(2);

                TextView tvauto = FindViewById<TextView>(Resource.Id.Auto);
                // A vehicle year of "1901" marks an operator policy. The card then shows that
                // label instead of year, make and model, and leaves the VIN line blank. The NV
                // branch below tests the same value.
                if (vehicle.VehicleYear == "1901")
                {
                    tvauto.Text = "Operator Policy";
                    TextView tvms = FindViewById<TextView>(Resource.Id.MakeandModel);
                    tvms.Text = "";
                }
                else
                {
                    // Make and model are upper-cased, and the trimmed VIN goes on the second line.
                    tvauto.Text = vehicle.VehicleYear + " " + vehicle.VehicleMake.ToUpper() + " " + vehicle.VehicleModel.ToUpper();
                    TextView tvms = FindViewById<TextView>(Resource.Id.MakeandModel);
                    tvms.Text = vehicle.VIN.Trim();
                }
                
                TextView tvborder1 = FindViewById<TextView>(Resource.Id.Border1);
                TextView tvborder2 = FindViewById<TextView>(Resource.Id.Border2);
                TextView tvborder3 = FindViewById<TextView>(Resource.Id.Border3);
                TextView tvborder4 = FindViewById<TextView>(Resource.Id.Border4);

                // The first line of the address block is the name of the first driver in the list.
                tvborder1.Text = pi.Drivers[0].FirstName + " " + pi.Drivers[0].LastName;
                tvborder2.Text = pi.PolicyHolder_Address1;
                // With no second address line, city, state and ZIP move up to the third line and
                // the fourth is cleared, so the block has no gap; otherwise they sit on the
                // fourth.
                if (pi.PolicyHolder_Address2.Trim().Length == 0)
                {
                    tvborder3.Text = pi.PolicyHolder_City + ", " + pi.PolicyHolder_State + "  " + pi.PolicyHolder_Zip;
                    tvborder4.Text = "";
                }
                else
                {
                    tvborder3.Text = pi.PolicyHolder_Address2;
                    tvborder4.Text = pi.PolicyHolder_City + ", " + pi.PolicyHolder_State + "  " + pi.PolicyHolder_Zip;
                }

                TextView tvBottomtop = FindViewById<TextView>(Resource.Id.bottomtop);
                TextView tvBottomMiddle = FindViewById<TextView>(Resource.Id.bottomMiddle);
                TextView tvbottommiddle2 = FindViewById<TextView>(Resource.Id.bottommiddle2);
                TextView tvBottomBottom = FindViewById<TextView>(Resource.Id.bottombottom);
                TextView tvBottomBottom2 = FindViewById<TextView>(Resource.Id.bottombottom2);
                TextView tvone = FindViewById<TextView>(Resource.Id.One);
                ImageView imgone = FindViewById<ImageView>(Resource.Id.imageone);

                // The footer text is chosen by the state in PendingPaymentDetail, not by a
                // policy-level field. Only NV, NM and AZ are handled; any other state sets none of
                // these views, so they keep what the layout gives them.
                switch (pi.PendingPaymentDetail.State)
                {
                    case "NV":
                        // In NV only an operator policy gets the English and Spanish statements,
                        // and an NV vehicle card leaves both lines empty. NV is the one state that
                        // shows imageone.
                        if (vehicle.VehicleYear == "1901")
                        {
                            tvBottomtop.Text = "This card constitutes evidence of an operator's policy of liability insurance. The policy is a limited policy of liability insurance. The specific limitations are set forth in the policy or the endorsement as required by NRS 485.186.";
                            tvBottomMiddle.Text = "Esta tarjeta constituye evidencia de la póliza de responsabilidad civil del operador.  La póliza es una póliza de responsabilidad civil limitada.  Las limitaciones específicas están establecidas en la póliza o la anotación requerida por NRS 485.186.";
                        }
                        else
                        {
                            tvBottomtop.Text = "";
                            tvBottomMiddle.Text = "";
                        }
                        tvbottommiddle2.Text = "";
                        tvBottomBottom.Text = "THIS CARD ID NOT VALID UNLESS YOUR POLICY IS IN FORCE";
                        tvBottomBottom2.Text = "This card has been approved by the Nevada Commissioner of Insurance.";
                        imgone.Visibility = ViewStates.Visible;
                        break;
                    case "NM":
                        tvBottomtop.Text = "";
                        tvBottomMiddle.Text = "";
                        tvbottommiddle2.Text = "";
                        tvBottomBottom.Text = "THIS CARD ID NOT VALID UNLESS YOUR POLICY IS IN FORCE";
                        tvBottomBottom2.Text = "This card has been approved by the State Insurance Division"; ;
                        imgone.Visibility = ViewStates.Invisible;
                        break;
                    case "AZ":
                        // AZ is the only case that hides the One text view, and the only one that
                        // fills the bottommiddle2 line.
                        tvone.Visibility = ViewStates.Invisible;
                        tvBottomtop.Text = "";
                        tvBottomMiddle.Text = "";
                        tvbottommiddle2.Text = "NAIC Code: 10007           AZ DOT ID: 1245";
                        tvBottomBottom.Text = "THIS CARD ID NOT VALID UNLESS YOUR POLICY IS IN FORCE";
                        tvBottomBottom2.Text = "This card meets AZ DOT requirements as evidence of financial responsibility for the vehicle listed above.";
                        imgone.Visibility = ViewStates.Invisible;
                        break;
                }


            }
            catch (Exception ex)
            {
                // Any exception while building the card opens the error screen with the policy
                // number. It uses request code 1, so its FirstUser result reaches OnActivityResult
                // above.
                StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this, pi.PolicyNumber, 0), 1);
            }
        }

    }

    /// <summary>
    /// Portrait screen started from Root's Paymyway button.
    /// </summary>
    [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.Blank", NoHistory = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]            
    public class PayMyWay : Activity
    {
        private Policy pi = new Policy();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.paymyway);
            // Reads the same "policy" extra that Root puts on every intent it starts.
            pi = (Policy)helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());

        }
    }

    /// <summary>
    /// The policy menu screen. NoHistory is false, so it stays beneath the screens it opens and
    /// Back returns to it.
    /// </summary>
    [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.Blank", NoHistory = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]            
    public class Root : Activity
    {
        private Policy pi = new Policy();

        /// <summary>
        /// Every screen below is started with request code 1, so a FirstUser result from any of
        /// them is passed up to this screen's caller and the menu closes too.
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

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.policyactivity);

            try
            {
                // If this throws, the catch block still holds the empty Policy from the field
                // initializer, so pi.PolicyNumber is read from that.
                pi = (Policy)helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());
                
                TextView Primaryinsured = FindViewById<TextView>(Resource.Id.insuredname);
                TextView Policynumber = FindViewById<TextView>(Resource.Id.policynumber);
                Button Policyinfo = FindViewById<Button>(Resource.Id.Policyinfo);
                Button Paybill = FindViewById<Button>(Resource.Id.Paybill);
                Button Start = FindViewById<Button>(Resource.Id.Start);
                Button Toaccident = FindViewById<Button>(Resource.Id.Toaccident);
                Button DLPL = FindViewById<Button>(Resource.Id.DLPL);
                Button Contactus = FindViewById<Button>(Resource.Id.Contactus);
                Button Paymyway = FindViewById<Button>(Resource.Id.Paymyway);
                Button Proof = FindViewById<Button>(Resource.Id.Proof);
                TextView tvCancel = FindViewById<TextView>(Resource.Id.nopayment);

                // Only a cancelled policy gets this message, rendered from HTML so the number is a
                // tappable tel: link; the phone-number AutoLinkMask is set as well.
                if (pi.Cancelled == true)
                {
                    tvCancel.AutoLinkMask = Android.Text.Util.MatchOptions.PhoneNumbers;
                    tvCancel.SetText(Android.Text.Html.FromHtml("If you would like to start a new policy, call now! <a href='tel:8005550100'>800-555-0100</a>"), TextView.BufferType.Normal);
                }

                // Both labels are formatted by helperlib from the raw DisplayValue and
                // PolicyNumber.
                Primaryinsured.Text = helperlib.GetPrimaryInsuredText(pi.DisplayValue);
                Policynumber.Text = helperlib.GetPolicyNumberText(pi.PolicyNumber);

                // The pay button is set in priority order. Automatic payments always disable it
                // first. If a payment can be taken, an InForcePaid status disables it with a "No
                // Payment Due" label. Otherwise it is greyed out and labelled either Cancelled or
                // No Payment Due.
                if (pi.IsEft == true)
                {
                    Paybill.Enabled = false;
                    Paybill.SetTextColor(helperlib.GetColor("#CCCCCC"));
                    Paybill.Text = "Pay Now (Automatic Payments)";
                }
                else if (pi.CanTakePayment == true)
                {
                    // The InForcePaid case relabels and disables the button but, unlike the other
                    // disabled cases, leaves its text colour unchanged.
                    if (pi.d_paymentstatus == PaymentStatus.InForcePaid)
                    {
                        Paybill.Text = "Pay Now (No Payment Due)";
                        Paybill.Enabled = false;
                    }
                    else
                    {
                        // Pay Now stays enabled only on this path: not EFT, a payment can be
                        // taken, and the status is not InForcePaid.
                        Paybill.Enabled = true;
                    }
                }
                else
                {
                    Paybill.Enabled = false;
                    Paybill.SetTextColor(helperlib.GetColor("#CCCCCC"));
                    if (pi.Cancelled == true)
                    {
                        Paybill.Text = "Pay Now (Cancelled)";
                    }
                    else
                    {
                        Paybill.Text = "Pay Now (No Payment Due)";
                    }
                }

                AssetManager am = Resources.Assets;
                // The typeface is loaded from the app assets by file name and applied to all eight
                // buttons.
                Typeface tf = Typeface.CreateFromAsset(am, "Helvetica Textbook LT Bold.ttf");

                Policyinfo.Typeface = tf;
                Paybill.Typeface = tf;
                Start.Typeface = tf;
                Toaccident.Typeface = tf;
                Contactus.Typeface = tf;
                Proof.Typeface = tf;
                Paymyway.Typeface = tf;
                DLPL.Typeface = tf;


                // Each handler serializes pi again at click time and starts its screen with
                // request code 1, the code OnActivityResult checks.
                Policyinfo.Click += (object sender, EventArgs e) =>
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(PolicyInfo));
                    i.PutExtra("policy", helperlib.SerializeObject(pi));
                    StartActivityForResult(i, 1);
                };

                Paybill.Click += (object sender, EventArgs e) =>
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(BillPay));
                    i.PutExtra("policy", helperlib.SerializeObject(pi));
                    StartActivityForResult(i, 1);
                };

                Start.Click += (object sender, EventArgs e) =>
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(StartClaim));
                    i.PutExtra("policy", helperlib.SerializeObject(pi));
                    StartActivityForResult(i, 1);
                };

                Toaccident.Click += (object sender, EventArgs e) =>
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(AccidentChecklist));
                    i.PutExtra("policy", helperlib.SerializeObject(pi));
                    StartActivityForResult(i, 1);
                };

                DLPL.Click += (object sender, EventArgs e) =>
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(DLPLEstimator));
                    i.PutExtra("policy", helperlib.SerializeObject(pi));
                    StartActivityForResult(i, 1);
                };

                Contactus.Click += (object sender, EventArgs e) =>
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(ContactUs));
                    i.PutExtra("policy", helperlib.SerializeObject(pi));
                    StartActivityForResult(i, 1);
                };

                Proof.Click += (object sender, EventArgs e) =>
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(ProofOfInsuranceList));
                    i.PutExtra("policy", helperlib.SerializeObject(pi));
                    StartActivityForResult(i, 1);
                };

                Paymyway.Click += (object sender, EventArgs e) =>
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(PayMyWay));
                    i.PutExtra("policy", helperlib.SerializeObject(pi));
                    StartActivityForResult(i, 1);
                };
            }
            catch (Exception ex)
            {
                // Errors from deserializing or wiring up the screen open the error screen with
                // request code 1, so its FirstUser result also closes this menu through
                // OnActivityResult.
                StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this, pi.PolicyNumber, 0), 1);
            }
        }
    }
}
