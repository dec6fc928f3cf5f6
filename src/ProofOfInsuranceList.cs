/*
 * Shows one insurance policy's vehicles as rows built in code inside a layout resource. Each row
 * shows the year, make, model and VIN, plus an ID Card button. OnCreate deserializes the policy
 * from the "policy" string extra into the pi field, fills the policy number and primary insured
 * lines, then adds one row per vehicle. Each button's click handler serializes pi again and starts
 * ViewIDCard for that vehicle's VIN with request code 1. When a screen started with that code
 * returns Ok, OnActivityResult hands this activity's own Intent back as an Ok result and closes,
 * so the Ok carries on back down the stack.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;

namespace MelneRio
{
    /// <summary>
    /// NoHistory is false, so this activity stays on the back stack while ViewIDCard or the error
    /// screen is shown, and can still receive their result in OnActivityResult.
    /// </summary>
    [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.Blank", NoHistory = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProofOfInsuranceList : Activity
    {
        /// <summary>
        /// Starts as an empty Policy for two reasons: its GetType supplies the target type for
        /// deserialization, and the catch block can read PolicyNumber from it if deserialization
        /// throws before pi is replaced.
        /// </summary>
        MASH.Policy pi = new MASH.Policy();

        /// <summary>
        /// Only request code 1 is acted on, and both the ID card buttons and the error screen
        /// started in OnCreate use it. Any other code, or any result other than Ok (such as
        /// Canceled when the user backs out), leaves this list open.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == 1)
            {
                if (resultCode == Result.Ok)
                {
                    // Passing back the Intent that started this activity gives the caller the same
                    // extras it sent, including the serialized policy. Finish then returns to the
                    // caller; without it, the list would stay on screen after an Ok.
                    SetResult(Result.Ok, Intent);
                    Finish();
                }
            }
        }

        /// <summary>
        /// Builds the whole screen on every creation from the Intent extras. The bundle is used
        /// only by base.OnCreate, so a recreated activity rebuilds its rows the same way.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // SetContentView must come before every FindViewById below. Before it, FindViewById
            // returns null, and the later property sets would throw into the catch.
            SetContentView(Resource.Layout.ProofOfInsuranceList);

            try
            {
                // If this call throws, pi keeps the empty instance created with the field, and the
                // catch reports that instance's PolicyNumber.
                pi = (MASH.Policy)helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());
                // veh00 to veh15 each hold the vehicle of one row index, so that row's click
                // handler can read its VIN. Each is assigned only in the switch case for its
                // index, before that case attaches its handler, so no handler ever reads one of
                // these placeholder vehicles.
                MASH.Vehicle veh00 = new MASH.Vehicle();
                MASH.Vehicle veh01 = new MASH.Vehicle();
                MASH.Vehicle veh02 = new MASH.Vehicle();
                MASH.Vehicle veh03 = new MASH.Vehicle();
                MASH.Vehicle veh04 = new MASH.Vehicle();
                MASH.Vehicle veh05 = new MASH.Vehicle();
                MASH.Vehicle veh06 = new MASH.Vehicle();
                MASH.Vehicle veh07 = new MASH.Vehicle();
                MASH.Vehicle veh08 = new MASH.Vehicle();
                MASH.Vehicle veh09 = new MASH.Vehicle();
                MASH.Vehicle veh10 = new MASH.Vehicle();
                MASH.Vehicle veh11 = new MASH.Vehicle();
                MASH.Vehicle veh12 = new MASH.Vehicle();
                MASH.Vehicle veh13 = new MASH.Vehicle();
                MASH.Vehicle veh14 = new MASH.Vehicle();
                MASH.Vehicle veh15 = new MASH.Vehicle();

                // A cancelled policy only changes the title text here. Its rows are still listed
                // below, but with their buttons hidden and no click handlers.
                if (pi.Cancelled)
                {
                    TextView PoiTitle = FindViewById<TextView>(Resource.Id.pii_title);
                    PoiTitle.Text = "This policy has been cancelled.  Proof of insurance is not available for these vehicles.";
                }
                // The policy number and primary insured lines are filled for cancelled and active
                // policies alike.
                TextView PoiNum = FindViewById<TextView>(Resource.Id.pii_num);
                TextView PoiPrimaryInsured = FindViewById<TextView>(Resource.Id.pii_pin);
                PoiNum.Text = helperlib.GetPolicyNumberText(pi.PolicyNumber);
                PoiPrimaryInsured.Text = helperlib.GetPrimaryInsuredText(pi.DisplayValue);

                //Builds a list of linear layouts (rows)
                LinearLayout vehicleList = FindViewById<LinearLayout>(Resource.Id.vehicle_list);
                // Vertical orientation stacks each added vehRow under the one before it, in the
                // order pi.Vehicles yields them.
                vehicleList.Orientation = Orientation.Vertical;
                // i is the row index. It picks each row's background color and its switch case.
                // After the loop it also tells whether pi.Vehicles yielded no vehicle at all.
                int i = 0;
                foreach (MASH.Vehicle v in pi.Vehicles)
                {
                    // The heading is added on the first vehicle only; adding it on every pass
                    // would stack one title per vehicle in the title bar. A policy with no
                    // vehicles never reaches this and is handled after the loop.
                    if (i == 0)
                    {
                        LinearLayout TitleBar = FindViewById<LinearLayout>(Resource.Id.title_bar);
                        // The title bar and its text share the same opaque color with red 0, green
                        // 0 and blue 204, so the heading reads as one band. The empty-list branch
                        // below uses the same values.
                        TitleBar.SetBackgroundColor(Android.Graphics.Color.Argb(255, 0, 0, 204));
                        
                        TextView IdCardTitle = new TextView(this);
                        // The heading mentions motorcycles whenever MotorcycleCount is above zero.
                        // For example, two listed vehicles and a MotorcycleCount of 1 give
                        // "Vehicles (Motorcycles Not Available)".
                        if (pi.MotorcycleCount > 0)
                        {
                            IdCardTitle.Text = "Vehicles (Motorcycles Not Available)";
                        }
                        else
                        {
                            IdCardTitle.Text = "Vehicles";
                        }
                        IdCardTitle.SetTextColor(Android.Graphics.Color.Argb(255, 255, 255, 255));
                        IdCardTitle.SetBackgroundColor(Android.Graphics.Color.Argb(255, 0, 0, 204));
                        TitleBar.AddView(IdCardTitle);
                    }

                    // Each row nests like this: vehRow (horizontal) holds the button and then
                    // vehText. vehText (vertical) holds vehName, which has year, make and model side
                    // by side, and under it vehVin, which has the VIN. So the button sits at the
                    // left of the two text lines.
                    LinearLayout vehText = new LinearLayout(this);
                    vehText.Orientation = Orientation.Vertical;
                    // Every view in row i is given RowBackgroundColor(i), so the whole row shows
                    // as one band of whatever color helperlib returns for that index.
                    vehText.SetBackgroundColor(helperlib.RowBackgroundColor(i));
                    LinearLayout vehName = new LinearLayout(this);
                    vehName.Orientation = Orientation.Horizontal;
                    vehName.SetBackgroundColor(helperlib.RowBackgroundColor(i));
                    LinearLayout vehVin = new LinearLayout(this);
                    vehVin.Orientation = Orientation.Horizontal;
                    vehVin.SetBackgroundColor(helperlib.RowBackgroundColor(i));
                    LinearLayout vehRow = new LinearLayout(this);
                    vehRow.Orientation = Orientation.Horizontal;
                    vehRow.SetBackgroundColor(helperlib.RowBackgroundColor(i));

                    TextView VehicleYear = new TextView(this);
                    VehicleYear.Text = v.VehicleYear;
                    VehicleYear.SetTextColor(Android.Graphics.Color.Black);
                    // SetPadding takes left, top, right and bottom in pixels. The 5 on the right
                    // keeps year, make and model from running together on the name line.
                    VehicleYear.SetPadding(0, 0, 5, 0);
                    VehicleYear.SetBackgroundColor(helperlib.RowBackgroundColor(i));
                    vehName.AddView(VehicleYear);

                    TextView VehicleMake = new TextView(this);
                    VehicleMake.Text = v.VehicleMake;
                    VehicleMake.SetTextColor(Android.Graphics.Color.Black);
                    VehicleMake.SetPadding(0, 0, 5, 0);
                    VehicleMake.SetBackgroundColor(helperlib.RowBackgroundColor(i));
                    vehName.AddView(VehicleMake);

                    TextView VehicleModel = new TextView(this);
                    VehicleModel.Text = v.VehicleModel;
                    VehicleModel.SetTextColor(Android.Graphics.Color.Black);
                    VehicleModel.SetPadding(0, 0, 5, 0);
                    VehicleModel.SetBackgroundColor(helperlib.RowBackgroundColor(i));
                    vehName.AddView(VehicleModel);

                    vehText.AddView(vehName);

                    TextView VehicleVIN = new TextView(this);
                    // The five leading spaces indent the VIN text within the line under year, make
                    // and model.
                    VehicleVIN.Text = "     VIN: " + v.VIN;
                    VehicleVIN.SetTextColor(Android.Graphics.Color.Black);
                    // The 25 pixels of right padding leave a gap between the end of the VIN and
                    // the row's right side.
                    VehicleVIN.SetPadding(0, 0, 25, 0);
                    VehicleVIN.SetBackgroundColor(helperlib.RowBackgroundColor(i));


                    // Each row gets a new button, which the switch below may give a click handler
                    // before it is added to vehRow.
                    Button PoiVinButton = new Button(this);

                    if (pi.Cancelled)
                    {
                        // Invisible, unlike Gone, keeps the button's space in the row, so the text
                        // does not shift to the left edge. In this case the button also gets no
                        // text and no click handler.
                        PoiVinButton.Visibility = ViewStates.Invisible;
                    }
                    else
                    {
                        PoiVinButton.Text = "ID Card";
                    }
                    PoiVinButton.SetTextColor(Android.Graphics.Color.Argb(255, 0, 0, 255));                   
                    // Indexes 0 to 15 have a case each; a vehicle at index 16 or later takes the
                    // default.
                    switch (i)
                    {
                        // Each case stores v in the holder for its index and, unless the policy is
                        // cancelled, binds a handler that reads that holder's VIN. For example,
                        // the third vehicle has i = 2, lands in case 2, and its button sends
                        // veh02.VIN.
                        case 0:
                            veh00 = v;
                            if (!pi.Cancelled)
                            {
                                // The handler runs at click time, so it serializes pi as it stands
                                // then, not as it was when the row was built. Request code 1 is
                                // the code OnActivityResult checks, and source "L" is passed to
                                // ViewIDCard as given.
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    // SetClass with this activity as the context makes an explicit
                                    // Intent that targets ViewIDCard directly.
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh00.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 1:
                            veh01 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh01.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 2:
                            veh02 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh02.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 3:
                            veh03 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh03.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 4:
                            veh04 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh04.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 5:
                            veh05 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh05.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 6:
                            veh06 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh06.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 7:
                            veh07 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh07.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 8:
                            veh08 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh08.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 9:
                            veh09 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh09.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 10:
                            veh10 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh10.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 11:
                            veh11 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh11.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 12:
                            veh12 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh12.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 13:
                            veh13 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh13.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        case 14:
                            veh14 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh14.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        // Case 15 is the last fixed holder. With seventeen vehicles, the
                        // seventeenth has i = 16 and goes to the default section.
                        case 15:
                            veh15 = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", veh15.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                        // The default section follows the same steps as the numbered cases: store,
                        // then bind a handler if the policy is not cancelled.
                        default:
                            // Later rows bind a holder of their own, made for this row alone.
                            MASH.Vehicle vehNN = v;
                            if (!pi.Cancelled)
                            {
                                PoiVinButton.Click += delegate
                                {
                                    var nextScreen = new Intent();
                                    nextScreen.SetClass(this, typeof(ViewIDCard));
                                    nextScreen.PutExtra("policy", helperlib.SerializeObject(pi));
                                    nextScreen.PutExtra("vin", vehNN.VIN);
                                    nextScreen.PutExtra("source", "L");
                                    StartActivityForResult(nextScreen, 1);
                                };
                            }
                            break;
                    }

                    // Order matters: the button is added to vehRow before vehText, so the button
                    // comes first on the left. vehVin is filled before vehText takes it, so the VIN
                    // line sits under the name line.
                    vehRow.AddView(PoiVinButton);
                    vehVin.AddView(VehicleVIN);
                    vehText.AddView(vehVin);
                    vehRow.AddView(vehText);
                    // The row is attached to vehicleList only once fully built, after the button,
                    // name line and VIN line are all inside it.
                    vehicleList.AddView(vehRow);
                    // i is raised only after the row is attached, so the next vehicle gets the
                    // next switch case and color index. For example, after three vehicles i is 3.
                    i += 1;
                }
                // i still being 0 means the loop body never ran, because pi.Vehicles yielded
                // nothing. The title bar then gets a message only when MotorcycleCount is above
                // zero; zero vehicles and zero motorcycles leave it with no text added here.
                if (i == 0)
                {
                    if (pi.MotorcycleCount > 0)
                    {
                        // The title bar is fetched and colored here again because the loop's
                        // first-vehicle branch, which does this for lists with vehicles, never
                        // ran.
                        LinearLayout TitleBar = FindViewById<LinearLayout>(Resource.Id.title_bar);
                        TitleBar.SetBackgroundColor(Android.Graphics.Color.Argb(255, 0, 0, 204));

                        TextView IdCardTitle = new TextView(this);
                        // With no listed vehicles but a positive MotorcycleCount, this text
                        // replaces the "Vehicles" heading. For example, zero vehicles and two
                        // motorcycles show only this line.
                        IdCardTitle.Text = "ID Cards are only available for autos";
                        IdCardTitle.SetTextColor(Android.Graphics.Color.Argb(255, 255, 255, 255));
                        IdCardTitle.SetBackgroundColor(Android.Graphics.Color.Argb(255, 0, 0, 204));
                        TitleBar.AddView(IdCardTitle);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the try lands here, including a failed deserialization or a
                // null view from the layout. The error screen is started with request code 1, so
                // an Ok result from it also closes this list through OnActivityResult. The policy
                // number sent is whatever pi holds when the exception is caught.
                StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this, pi.PolicyNumber, 0), 1);           
            }
        }
    }
}
