/*
 * Shows one policy that arrives serialized in the "policy" intent extra. The fixed text fields are
 * filled through helperlib, and vehicle and driver rows are built in code inside two layout
 * containers. Each vehicle row gets an ID Card button. Unless the policy is cancelled, it
 * serializes the policy again and starts ViewIDCard with that row's VIN and source "P" under
 * request code 1. The make-payment button starts BillPay with the same policy. A FirstUser result
 * on request code 1 is handed back to this screen's own caller before it closes, and any exception
 * during setup opens the intent that helperlib.ErrorHandler returns.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;

using MelneRio.MASH;

namespace MelneRio
{
    /// <summary>
    /// Locked to portrait. NoHistory is false, so this screen stays on the back stack while
    /// ViewIDCard or the error screen runs on top of it, and their results can come back to
    /// OnActivityResult.
    /// </summary>
    [Activity (Label = "My Happy Car",  MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.Blank", NoHistory=false, ScreenOrientation= Android.Content.PM.ScreenOrientation.Portrait)]
    public class PolicyInfo : Activity
    {
        /// <summary>
        /// Starts as an empty Policy rather than null. OnCreate calls pi.GetType() before replacing
        /// it, and the catch block reads pi.PolicyNumber, which still works if deserialization
        /// threw.
        /// </summary>
        Policy pi = new Policy();

        /// <summary>
        /// Request code 1 is used both for the ID card screen and for the error screen started from
        /// the catch block. When either one ends with Result.FirstUser, this screen passes the same
        /// result and its own starting intent to its caller and finishes, so the signal keeps
        /// moving down the stack. Any other request code or result is ignored and the screen stays
        /// open.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if ((requestCode == 1) && (resultCode == Result.FirstUser))
            {
                this.SetResult(Result.FirstUser, this.Intent);
                this.Finish();
            }
        }

        /// <summary>
        /// Everything after the layout is set runs inside one try. A missing view, a null list or a
        /// failed deserialization skips the rest of the setup and goes to the error screen.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.policy_info);

            try
            {
                // initiailize the control event handlers
                EventHandler handler00 = null;
                // handler00 to handler15 hold the delegates attached in the vehicle switch below.
                // handler08 is assigned again to the payment button's delegate at the end of
                // setup.
                EventHandler handler01 = null;
                EventHandler handler02 = null;
                EventHandler handler03 = null;
                EventHandler handler04 = null;
                EventHandler handler05 = null;
                EventHandler handler06 = null;
                EventHandler handler07 = null;
                EventHandler handler08 = null;
                EventHandler handler09 = null;
                EventHandler handler10 = null;
                EventHandler handler11 = null;
                EventHandler handler12 = null;
                EventHandler handler13 = null;
                EventHandler handler14 = null;
                EventHandler handler15 = null;

                // Rebuilds the policy from the string the caller put in the "policy" extra. The
                // target type comes from the empty instance the field already holds.
                pi = (Policy)helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());

                // initialize vehicle object to prevent the compiler from flagging a warning
                Vehicle veh00 = new Vehicle();
                Vehicle veh01 = new Vehicle();
                Vehicle veh02 = new Vehicle();
                Vehicle veh03 = new Vehicle();
                Vehicle veh04 = new Vehicle();
                Vehicle veh05 = new Vehicle();
                Vehicle veh06 = new Vehicle();
                Vehicle veh07 = new Vehicle();
                Vehicle veh08 = new Vehicle();
                Vehicle veh09 = new Vehicle();
                Vehicle veh10 = new Vehicle();
                Vehicle veh11 = new Vehicle();
                Vehicle veh12 = new Vehicle();
                Vehicle veh13 = new Vehicle();
                Vehicle veh14 = new Vehicle();
                Vehicle veh15 = new Vehicle();

                //==== controls specific to this view
                TextView pi_PolicyNumber = FindViewById<TextView>(Resource.Id.pi_PolicyNumber);
                TextView pi_PrimaryInsured = FindViewById<TextView>(Resource.Id.pi_PrimaryInsured);
                TextView pi_MonthlyPayment = FindViewById<TextView>(Resource.Id.pi_MonthlyPayment);
                TextView pi_EffectiveDate = FindViewById<TextView>(Resource.Id.pi_EffectiveDate);
                TextView pi_ExpirationDate = FindViewById<TextView>(Resource.Id.pi_ExpirationDate);
                TextView pi_Cancellation = FindViewById<TextView>(Resource.Id.pi_Cancellation);
                TextView pi_EFT = FindViewById<TextView>(Resource.Id.pi_EFT);
                Button pi_ButtonMakePayment = FindViewById<Button>(Resource.Id.pi_ButtonMakePayment);

                //==== attach control text properties
                pi_PolicyNumber.Text = helperlib.GetPolicyNumberText(pi.PolicyNumber);
                pi_PrimaryInsured.Text = helperlib.GetPrimaryInsuredText(pi.DisplayValue);
                // The payment, date, cancellation and EFT texts are formatted by helperlib from
                // the whole policy object, not from single fields, so any rule about which value
                // to show lives there.
                pi_MonthlyPayment.Text = helperlib.GetMonthlyPaymentWithFeesText(pi);
                pi_EffectiveDate.Text = helperlib.GetEffectiveDateText(pi);
                pi_ExpirationDate.Text = helperlib.GetExpirationDateText(pi);
                pi_Cancellation.Text = helperlib.GetCancellationText(pi);
                pi_EFT.Text = helperlib.GetEFTInEffectText(pi);

                //==== button visibility
                pi_ButtonMakePayment.Visibility = helperlib.VisibleOnTrue(helperlib.EnableMakePaymentOption(pi));
                // The EFT line is visible only when pi.IsEft is true. VisibleOnTrue turns the flag
                // into a view state, and the payment button is shown by the same mechanism from
                // EnableMakePaymentOption.
                pi_EFT.Visibility = helperlib.VisibleOnTrue(pi.IsEft);

                //======================================================
                // begin dynamic control creation - vehicles
                //======================================================
                LinearLayout llayveh = FindViewById<LinearLayout>(Resource.Id.linearlayout_vehiclerows);
                // Vehicle rows stack top to bottom in this container. The blue header label goes
                // into a separate holder view, not into this list.
                llayveh.Orientation = Android.Widget.Orientation.Vertical;

                // rowcount is the zero-based index of the current vehicle. It picks the
                // alternating background from RowBackgroundColor and the switch case that stores
                // the vehicle. After the loop it equals the number of vehicle rows built.
                int rowcount = 0;
                foreach (Vehicle v in pi.Vehicles)
                {
                    // build the header row
                    if (rowcount == 0)
                    {
                        // The header is added only on the first vehicle. With an empty vehicle
                        // list the holder gets no header here and keeps its default background,
                        // unless the motorcycle check after the loop fills it.
                        LinearLayout clayholder = FindViewById<LinearLayout>(Resource.Id.layoutcontrol_vehicleholder);
                        clayholder.SetBackgroundColor(Android.Graphics.Color.Argb(255, 0, 0, 204));

                        //==== first row, using this to also create a blue background - also show there are no moto id cards
                        TextView pi_LabelVehicle = new TextView(this);
                        // When the policy has any motorcycles, the header text says they are not
                        // available. Otherwise it reads just "Vehicles".
                        if (pi.MotorcycleCount > 0)
                        {
                            pi_LabelVehicle.Text = "Vehicles (Motorcycles Not Available)";
                        }
                        else
                        {
                            pi_LabelVehicle.Text = "Vehicles";
                        }
                        pi_LabelVehicle.SetTextColor(Android.Graphics.Color.Argb(255,255,255,255));
                        pi_LabelVehicle.SetBackgroundColor(Android.Graphics.Color.Argb(255, 0, 0, 204));
                        clayholder.AddView(pi_LabelVehicle);
                    }

                    // parent row, to help the background colors get right
                    LinearLayout crowparent = new LinearLayout(this);
                    crowparent.Orientation = Android.Widget.Orientation.Vertical;
                    // Each row nests layouts: crowframe holds the ID button beside crowparent, and
                    // crowparent stacks the year, make and model row over the VIN row. Every layer
                    // gets the same row color, so no other background shows through between them.
                    crowparent.SetBackgroundColor(helperlib.RowBackgroundColor(rowcount));

                    // row with 3 columns
                    LinearLayout crowtop = new LinearLayout(this);
                    crowtop.Orientation = Android.Widget.Orientation.Horizontal;
                    crowtop.SetBackgroundColor(helperlib.RowBackgroundColor(rowcount));

                    // row with id number control and other stuff
                    LinearLayout crowbottom = new LinearLayout(this);
                    crowbottom.Orientation = Android.Widget.Orientation.Horizontal;
                    crowbottom.SetBackgroundColor(helperlib.RowBackgroundColor(rowcount));

                    LinearLayout crowframe = new LinearLayout(this);
                    crowframe.Orientation = Android.Widget.Orientation.Horizontal;
                    crowframe.SetBackgroundColor(helperlib.RowBackgroundColor(rowcount));

                    // year label
                    TextView pi_vehyear = new TextView(this);
                    pi_vehyear.Text = v.VehicleYear;
                    pi_vehyear.SetTextColor(Android.Graphics.Color.Black);
                    // A right padding of 5 separates year, make and model, which sit side by side
                    // in crowtop with no other spacing.
                    pi_vehyear.SetPadding(0, 0, 5, 0);
                    pi_vehyear.SetBackgroundColor(helperlib.RowBackgroundColor(rowcount));
                    crowtop.AddView(pi_vehyear);

                    // make label
                    TextView pi_vehmake = new TextView(this);
                    pi_vehmake.Text = v.VehicleMake;
                    pi_vehmake.SetTextColor(Android.Graphics.Color.Black);
                    pi_vehmake.SetPadding(0, 0, 5, 0);
                    pi_vehmake.SetBackgroundColor(helperlib.RowBackgroundColor(rowcount));
                    crowtop.AddView(pi_vehmake);

                    // model label
                    TextView pi_vehmodel = new TextView(this);
                    pi_vehmodel.Text = v.VehicleModel;
                    pi_vehmodel.SetTextColor(Android.Graphics.Color.Black);
                    pi_vehmodel.SetPadding(0, 0, 5, 0);
                    pi_vehmodel.SetBackgroundColor(helperlib.RowBackgroundColor(rowcount));
                    crowtop.AddView(pi_vehmodel);

                    // add top row to holding row
                    crowparent.AddView(crowtop);

                    // generate the VIN number label, but set it to black
                    TextView pi_vehvin = new TextView(this);
                    // The VIN label is built here but added to the bottom row only after the
                    // button switch, once the button has gone into crowframe.
                    pi_vehvin.Text = "     VIN: " + v.VIN;
                    pi_vehvin.SetTextColor(Android.Graphics.Color.Black);
                    pi_vehvin.SetPadding(0, 0, 25, 0);
                    pi_vehvin.SetBackgroundColor(helperlib.RowBackgroundColor(rowcount));

                    //====== if active then show the link, if cancelled then
                    // replace the link with blank control
                    Button pi_idbutton = new Button(this);
                    // On a cancelled policy the button is still created and added, but it is
                    // invisible, has no text and gets no click handler in the switch. Invisible
                    // keeps its space in the layout, so the VIN column stays lined up with active
                    // rows.
                    if (pi.Cancelled)
                    {
                        pi_idbutton.Visibility = Android.Views.ViewStates.Invisible;
                    }
                    else
                    {
                        pi_idbutton.Text = "ID Card";
                    }
                    // The text color is set in both branches. It only shows on active policies,
                    // since the cancelled button is invisible.
                    pi_idbutton.SetTextColor(Android.Graphics.Color.Argb(255,0,0,255));


                    // each row binds its vehicle to its own variable, so the click handler opens the right card
                    switch (rowcount)
                    {
                        // Row 0 stores its vehicle in veh00. The delegate reads veh00.VIN when the
                        // button is tapped, so the VIN sent is the one stored here. For example,
                        // the third vehicle has rowcount 2, lands in case 2, and its button sends
                        // veh02's VIN. The policy is serialized at tap time from the field pi.
                        case 0:
                            veh00 = v;
                            // Request code 1 routes the ID card screen's result into
                            // OnActivityResult. The "vin" extra picks the vehicle and the "source"
                            // extra is set to "P" for cards opened from this screen.
                            if (!pi.Cancelled) { pi_idbutton.Click += handler00 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh00.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 1:
                            veh01 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler01 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh01.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 2:
                            veh02 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler02 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh02.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 3:
                            veh03 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler03 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh03.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 4:
                            veh04 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler04 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi));n.PutExtra("vin", veh04.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 5:
                            veh05 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler05 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh05.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 6:
                            veh06 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler06 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi));n.PutExtra("vin", veh06.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 7:
                            veh07 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler07 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh07.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 8:
                            veh08 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler08 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh08.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 9:
                            veh09 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler09 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh09.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 10:
                            veh10 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler10 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh10.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 11:
                            veh11 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler11 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh11.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 12:
                            veh12 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler12 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh12.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 13:
                            veh13 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler13 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh13.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 14:
                            veh14 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler14 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh14.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        case 15:
                            veh15 = v;
                            if (!pi.Cancelled) { pi_idbutton.Click += handler15 = delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", veh15.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                        default:
                            // Later rows bind a holder of their own, made for this row alone.
                            Vehicle vehNN = v;
                            // vehNN is declared inside this case within the loop body, so each row
                            // from the seventeenth on (rowcount 16 and up) captures its own
                            // variable and sends its own VIN.
                            if (!pi.Cancelled) { pi_idbutton.Click += delegate { Intent n = new Intent(); n.SetClass(this, typeof(ViewIDCard)); n.PutExtra("policy", helperlib.SerializeObject(pi)); n.PutExtra("vin", vehNN.VIN); n.PutExtra("source", "P"); StartActivityForResult(n, 1); }; }
                            break;
                    }


                    // The button is added to crowframe first, so it sits at the left of the row,
                    // ahead of the vehicle text block.
                    crowframe.AddView(pi_idbutton);

                    // add put the other stuff on the bottom row
                    crowbottom.AddView(pi_vehvin);
                    crowparent.AddView(crowbottom);

                    crowframe.AddView(crowparent);
                    llayveh.AddView(crowframe);
                    // The counter moves forward only after the row is attached, so the next
                    // vehicle gets the next background and switch case.
                    rowcount++;
                }

                //======================================================
                // if the count is 0, and if there are moto's then show a label
                if ((rowcount == 0) && (pi.MotorcycleCount > 0))
                {
                    // Runs only when no vehicle rows were built but the policy counts motorcycles.
                    // The holder then still gets a blue header, telling the user that ID cards
                    // exist only for autos.
                    LinearLayout clayholder = FindViewById<LinearLayout>(Resource.Id.layoutcontrol_vehicleholder);
                    clayholder.SetBackgroundColor(Android.Graphics.Color.Argb(255, 0, 0, 204));

                    //==== first row, using this to also create a blue background - also show there are no moto id cards
                    TextView pi_LabelVehicle = new TextView(this);
                    pi_LabelVehicle.Text = "ID Cards are only available for autos";
                    pi_LabelVehicle.SetTextColor(Android.Graphics.Color.Argb(255, 255, 255, 255));
                    pi_LabelVehicle.SetBackgroundColor(Android.Graphics.Color.Argb(255, 0, 0, 204));
                    clayholder.AddView(pi_LabelVehicle);
                }

                 //======================================================
                // now do the drivers - dynamic creation
                //======================================================
                LinearLayout llaydrv = FindViewById<LinearLayout>(Resource.Id.linearlayout_driverrows);
                // Drivers get their own container and a separate header holder, built the same way
                // as the vehicle section.
                llaydrv.Orientation = Android.Widget.Orientation.Vertical;
                // Reset so driver rows restart the background alternation from index 0 and the
                // driver header is added on the first driver.
                rowcount = 0;
                foreach (Driver d in pi.Drivers)
                {
                    // build the header row
                    if (rowcount == 0)
                    {
                        // Added once, on the first driver. An empty driver list leaves this holder
                        // without a header.
                        LinearLayout clayholder = FindViewById<LinearLayout>(Resource.Id.layoutcontrol_driverholder);
                        clayholder.SetBackgroundColor(Android.Graphics.Color.Argb(255, 0, 0, 204));

                        //==== first row, using this to also create a blue background
                        TextView pi_LabelDriver = new TextView(this);
                        pi_LabelDriver.Text = "Drivers";
                        pi_LabelDriver.SetTextColor(Android.Graphics.Color.Argb(255, 255, 255, 255));
                        pi_LabelDriver.SetBackgroundColor(Android.Graphics.Color.Argb(255, 0, 0, 204));
                        clayholder.AddView(pi_LabelDriver);
                    }

                    // row with 3 columns
                    LinearLayout crow = new LinearLayout(this);
                    crow.Orientation = Android.Widget.Orientation.Horizontal;
                    crow.SetBackgroundColor(helperlib.RowBackgroundColor(rowcount));

                    // need row with width of the parent
                    LinearLayout crowframe = new LinearLayout(this);
                    crowframe.Orientation = Android.Widget.Orientation.Horizontal;
                    crowframe.SetBackgroundColor(helperlib.RowBackgroundColor(rowcount));

                    //name: drivername
                    TextView pi_drivername = new TextView(this);
                    // Names read "Last, First" with surrounding spaces trimmed. A null LastName or
                    // FirstName throws here, and the remaining setup is skipped through the catch.
                    pi_drivername.Text = d.LastName.Trim() + ", " + d.FirstName.Trim();
                    pi_drivername.SetTextColor(Android.Graphics.Color.Black);
                    pi_drivername.SetPadding(0, 0, 5, 0);
                    pi_drivername.SetBackgroundColor(helperlib.RowBackgroundColor(rowcount));
                    // Each driver row holds only the name label and goes straight into the driver
                    // container.
                    crow.AddView(pi_drivername);

                    // add row to the driver rows
                    
                    llaydrv.AddView(crow);                 
                    // Advances the index used for the next row's background color.
                    rowcount++;
                }

                // set the click handler for going to bill pay
                pi_ButtonMakePayment.Click += handler08 = delegate
                {
                    // The policy is serialized at tap time and passed to BillPay in the "policy"
                    // extra. StartActivity is called without a request code, so nothing BillPay
                    // returns reaches OnActivityResult.
                    Intent n = new Intent();
                    n.SetClass(this, typeof(BillPay));
                    n.AddFlags(ActivityFlags.NewTask);   // must have this, or crash
                    n.PutExtra("policy", helperlib.SerializeObject(pi));
                    StartActivity(n);
                };
            }
            catch (Exception ex)
            {
                // call the default error handler, then restart
                this.StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this, pi.PolicyNumber, 0), 1);
            }
        }

        private void ViewIDCard( int i, Policy pi)
        {
                    Intent n = new Intent();
                    n.SetClass(this, typeof(ViewIDCard));
                    n.AddFlags(ActivityFlags.NewTask);
                    n.PutExtra("policy", helperlib.SerializeObject(pi));
                    n.PutExtra("vehicle_num", i.ToString());
                    StartActivity(n);
        }
    }
}
