/*
 * Builds the contact screen at run time from the policy passed in the intent and the agency list
 * fetched from the MASH service. For each agency it appends rows to the LINAGENCIES layout: a red
 * underlined state heading whenever the state changes, the agency name, a phone link, the address
 * lines and a map link whose query is built from the address. Any exception opens the error screen
 * with request code 1, and OnActivityResult closes this screen when that one returns Ok, so the
 * result is passed back down the stack.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using MASH = MelneRio.MASH;
using System.Text.RegularExpressions;
using Android.Text.Util;

using Android.Content.Res;

namespace MelneRio
{
    [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.Blank", NoHistory = false, ScreenOrientation = ScreenOrientation.Portrait)]			
    class ContactUs : Activity
    {

        /// <summary>
        /// Created up front so pi.GetType() can drive deserialization, and so the catch block can
        /// read pi.PolicyNumber even when deserialization throws.
        /// </summary>
        MASH.Policy pi = new MASH.Policy();


        /// <summary>
        /// Request code 1 is the error screen started from the catch block; when it reports Ok this
        /// screen also returns Ok with its own intent and closes, passing the result on to whatever
        /// started it.
        /// </summary>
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
            SetContentView(Resource.Layout.contactus);
            var policynumber = FindViewById<TextView>(Resource.Id.policynumber);
            

            try
            {
                MASH.MASH mh = new MASH.MASH();
                // The policy arrives as a serialized string in the "policy" extra, and the
                // placeholder instance supplies the type to rebuild it as.
                pi = (MelneRio.MASH.Policy)helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());

                MASH.AgencyList ali = mh.GetAgencyList();

                var la = FindViewById<LinearLayout>(Resource.Id.LINAGENCIES);

                // Starts empty so the first agency always gets a heading. A heading is added only
                // when the state differs from the previous agency's, so a list that is not ordered
                // by state shows the same state more than once.
                string lastState = string.Empty;

                    foreach (var ag in ali.Agencies)
                    {
                        if (lastState != ag.StateName)
                        {
                            lastState = ag.StateName;
                            // Each row gets its own LinearLayout wrapper, which is then added to
                            // the outer list in order.
                            var lss = new LinearLayout(this);

                            var statename = new TextView(this);
                            statename.SetText(Android.Text.Html.FromHtml("<b><u>" + ag.StateName + "</u></b>"),TextView.BufferType.Normal);
                            statename.SetTextColor(Android.Graphics.Color.Red);
                            statename.SetPadding(15, 0, 5, 5);
                            lss.AddView(statename);
                            la.AddView(lss);
                        }
 
                        var l = new LinearLayout(this);

                        var tv = new TextView(this);
                        tv.SetText(Android.Text.Html.FromHtml("<b>" + ag.Web_DisplayName + "</b>"), TextView.BufferType.Normal);
                        tv.SetTextColor(Android.Graphics.Color.Red);
                        tv.SetPadding(15, 5, 5, 0);
                        l.AddView(tv);
                        la.AddView(l);

                        var l2 = new LinearLayout(this);

                        var phone = new TextView(this);
                        // The number is wrapped in a tel: anchor and the auto-link mask is set to
                        // phone numbers, so tapping it goes to the dialer.
                        phone.AutoLinkMask = Android.Text.Util.MatchOptions.PhoneNumbers;
                        phone.SetText(Android.Text.Html.FromHtml("<a href='tel:" + ag.PhoneNumber + "'>" + ag.PhoneNumber + "</a>"), TextView.BufferType.Normal);
                        phone.SetPadding(15, 0, 5, 0);
                        l2.AddView(phone);
                        la.AddView(l2);

                        // Collects a one-line address for the map query: the first line without
                        // any '#' part, the second line if it has text, then city, state and zip,
                        // each part joined by ", ".
                        string mapaddress = string.Empty;

                        var address1 = new LinearLayout(this);

                        var tvaddress1 = new TextView(this);
                        var a1 = ag.Address1;
                        // The part from "#" onward is cut off for the map query only; "12 Main
                        // St #4" gives "12 Main St ", trimmed below.
                        if (a1.Contains("#")) a1 = a1.Substring(0, a1.IndexOf("#"));
                        tvaddress1.SetText(Android.Text.Html.FromHtml(ag.Address1), TextView.BufferType.Normal);
                        tvaddress1.SetPadding(15, 0, 5, 0);
                        tvaddress1.SetTextColor(Android.Graphics.Color.Black);
                        address1.AddView(tvaddress1);
                        la.AddView(address1);

                        mapaddress = mapaddress + a1.Trim() + ", ";
                        // The second address line gets its own row and its own map segment only
                        // when it holds non-space text.
                        if (ag.Address2.Trim().Length > 0)
                        {
                            var address2 = new LinearLayout(this);
                            var tvaddress2 = new TextView(this);
                            tvaddress2.SetText(Android.Text.Html.FromHtml(ag.Address2), TextView.BufferType.Normal);
                            tvaddress2.SetPadding(15, 0, 5, 0);
                            tvaddress2.SetTextColor(Android.Graphics.Color.Black);
                            address2.AddView(tvaddress2);
                            la.AddView(address2);
                            mapaddress = mapaddress + ag.Address2.Trim() + ", ";
                        }

                        var address3 = new LinearLayout(this);
                        var tvaddress3 = new TextView(this);
                        tvaddress3.SetText(Android.Text.Html.FromHtml(ag.City + ", " + ag.State + " " + ag.Zip), TextView.BufferType.Normal);
                        tvaddress3.SetPadding(15, 0, 5, 0);
                        tvaddress3.SetTextColor(Android.Graphics.Color.Black);
                        address3.AddView(tvaddress3);
                        la.AddView(address3);
                        mapaddress = mapaddress + ag.City + ", " + ag.State + " " + ag.Zip;
                        // Spaces become '+' and common abbreviations are spelled out in the query.
                        // For example "12 N Main St" plus "City, ST 12345" gives
                        // "12+N+Main+St,+City,+ST+12345", which becomes
                        // "12+North+Main+Street,+City,+ST+12345".
                        mapaddress = mapaddress.Replace(" ", "+").Replace("+E+", "+East+").Replace("+W+", "+West+").Replace("+N+", "+North+").Replace("+S+", "+South+").Replace("+Blvd.", "+Boulevard").Replace("+Blvd", "+Boulevard").Replace("+Ave.", "+Avenue").Replace("+Ave,", "+Avenue,").Replace("+Pkwy.", "+Parkway").Replace("+Pkwy,", "+Parkway,").Replace("+St.,", "+Street,").Replace("+St,", "+Street,");

                        var l3 = new LinearLayout(this);

                        var maptext = new TextView(this);
                        maptext.SetText(Android.Text.Html.FromHtml("<a href=\"http://maps.google.com/maps?q=" + mapaddress + "\">Map and Directions</a>"), TextView.BufferType.Normal);
                        maptext.SetPadding(15, 0, 5, 10);
                        // Linkify marks the "Map and Directions" text as a link that uses the same
                        // map URL prefix.
                        Linkify.AddLinks(maptext, Java.Util.Regex.Pattern.Compile("Map and Directions"), "http://maps.google.com/maps?q=" + mapaddress + " ");
                                

                        l3.AddView(maptext);
                        la.AddView(l3);
                    }
                
            }
            catch (Exception ex)
            {
                // Any failure while loading the agencies or building the rows opens the error
                // screen with request code 1 and the policy number, which may still be the
                // placeholder's.
                StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this, pi.PolicyNumber, 0), 1);
            }
        }
    }
}
