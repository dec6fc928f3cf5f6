/*
 * Drives the app's screens through sign-in, new-user and forgot-password maintenance, the contact
 * list and bill payment, and checks what each screen shows and what the service records or logs.
 * Each test wraps its steps in a Service built from a policy, and leaving the using block ends it.
 * Some tests dispose the service part way through, so the later steps meet a service that no
 * longer answers. The Policy object passed to Service is checked after payment, which shows the
 * service writes its results back onto that same instance.
 */
using System;
using System.Linq;
using System.Threading;
using Android;
using Android.Widget;
using MelneRio.MASH;
using Xunit;

namespace MelneRio.Tests
{
    /// <summary>
    /// The jobs that call the insurer's service, worked from the app's screens against the
    /// stand-in server.
    /// </summary>
    public class ServiceTests
    {
        /// <summary>
        /// Fills both sign-in fields before tapping, so the tap always submits the given pair and
        /// never leftover text.
        /// </summary>
        static void SignIn(string user, string password)
        {
            Device.Type("Signin_EditText_Username", user);
            Device.Type("Signin_EditText_Password", password);
            Device.Tap("Signin_Button_Signin");
        }

        /// <summary>
        /// Opens the maintenance screen with the given button label ("New User" or "Forgot
        /// Password"), fills all six fields and saves, so each caller sends a complete form.
        /// </summary>
        static void Maintain(string button, string user, string policy, string dl, string zip, string password, string verify)
        {
            Device.Tap(button);
            App.Is("UserMaintenance");
            Device.Type("UserMaintenance_EditText_Username", user);
            Device.Type("UserMaintenance_EditText_Policy", policy);
            Device.Type("UserMaintenance_EditText_DL", dl);
            Device.Type("UserMaintenance_EditText_Zip", zip);
            Device.Type("UserMaintenance_EditText_Password", password);
            Device.Type("UserMaintenance_EditText_Verify", verify);
            Device.Tap("UserMaintenance_Button_Save");
        }

        [Fact]
        public void OpeningTheAppFillsInTheSavedLogin()
        {
            // The saved login is written before launch, so the sign-in fields must show it at
            // once.
            helperlib.PutLocalAuthentication("pat@example.com", "Secret123");
            App.Launch();
            App.Is("Sigin");
            Assert.Equal("pat@example.com", Device.Text("Signin_EditText_Username"));
            Assert.Equal("Secret123", Device.Text("Signin_EditText_Password"));
            // An empty message line means nothing was reported on launch.
            Assert.Equal("", Device.Text("Signin_textview_nopolicy"));
        }

        [Fact]
        public void SignInOpensTheHomeMenuWithThePolicy()
        {
            using (new Service(Policies.Car()))
            {
                App.Launch();
                SignIn("pat@example.com", "Secret123");
                App.Is("Root");
                Assert.Equal("Policy #: NV100", Device.Text("policynumber"));
                string user = "", password = "";
                // A successful sign-in must also store the credentials used, read back here
                // through the ref parameters.
                helperlib.GetLocalAuthentication(ref user, ref password);
                Assert.Equal(new[] { "pat@example.com", "Secret123" }, new[] { user, password });
            }
        }

        [Fact]
        public void WrongPasswordOrNoNetworkComesBackToSignIn()
        {
            using (var service = new Service(Policies.Car()))
            {
                App.Launch();
                SignIn("pat@example.com", "Wrong999");
                App.Is("Sigin");
                Assert.Equal("Invalid Username or Password", Device.Text("Signin_textview_nopolicy"));
                // Offline must give a different message than bad credentials, so the two failures
                // can be told apart.
                Device.Offline = true;
                SignIn("pat@example.com", "Secret123");
                App.Is("Sigin");
                Assert.Equal("Unable to connect to the Internet.", Device.Text("Signin_textview_nopolicy"));
                Device.Offline = false;
                // With the service gone but the device online, the message must be something other
                // than the bad-credentials one, yet still present.
                service.Dispose();
                SignIn("pat@example.com", "Secret123");
                App.Is("Sigin");
                Assert.NotEqual("Invalid Username or Password", Device.Text("Signin_textview_nopolicy"));
                Assert.NotEmpty(Device.Text("Signin_textview_nopolicy"));
            }
        }

        [Fact]
        public void NewUserCanSignIn()
        {
            using (new Service(Policies.Car()))
            {
                App.Launch();
                Maintain("New User", "sam@example.com", "NV100", "NV7654321", "89119", "Drive2027", "Drive2027");
                App.Is("Sigin");
                Assert.Equal("User Sucessfully Created", Device.Text("Signin_textview_nopolicy"));
                SignIn("sam@example.com", "Drive2027");
                App.Is("Root");
            }
        }

        [Fact]
        public void NewUserFailsOnAWeakPasswordOrAWrongIdentity()
        {
            using (var service = new Service(Policies.Car()))
            {
                App.Launch();
                // Verify differs from password, so the form is rejected on the device with one
                // toast and stays open.
                Maintain("New User", "sam@example.com", "NV100", "NV7654321", "89119", "Drive2027", "Drive2028");
                Assert.Equal(new[] { "Password validation failed" }, Device.Toasts);
                // Matching but lowercase, digit-free passwords still fail; toasts accumulate, so
                // the count goes from 1 to 2.
                Device.Type("UserMaintenance_EditText_Password", "drivealot");
                Device.Type("UserMaintenance_EditText_Verify", "drivealot");
                Device.Tap("UserMaintenance_Button_Save");
                Assert.Equal(2, Device.Toasts.Count);
                // Only the licence changes here; the rest of the earlier entries stay in place,
                // and the service rejects the identity with an "extended" reason on the top
                // screen's intent.
                Device.Type("UserMaintenance_EditText_DL", "NV0000000");
                Device.Type("UserMaintenance_EditText_Password", "Drive2027");
                Device.Type("UserMaintenance_EditText_Verify", "Drive2027");
                Device.Tap("UserMaintenance_Button_Save");
                App.Is("Sigin");
                Assert.Equal("User Creation Failed", Device.Text("Signin_textview_nopolicy"));
                Assert.Equal("InvalidDriversLicense", Device.Top.Intent.GetStringExtra("extended"));

                service.Dispose();
                Maintain("New User", "sam@example.com", "NV100", "NV7654321", "89119", "Drive2027", "Drive2027");
                // After disposal the save can take time to fail, so the third toast is awaited for
                // up to 20 seconds; the screen must stay open and drop its progress text.
                Assert.True(SpinWait.SpinUntil(() => Device.Toasts.Count == 3, 20000));
                App.Is("UserMaintenance");
                Assert.DoesNotContain("Creating User", Device.Screen());
            }
        }

        [Fact]
        public void ResetPasswordThenSignInWithTheNewOne()
        {
            using (new Service(Policies.Car()))
            {
                App.Launch();
                // Zip 89118 does not match the policy's 89119, so the reset fails; the second
                // attempt differs only in zip.
                Maintain("Forgot Password", "pat@example.com", "NV100", "NV1234567", "89118", "NewPass42", "NewPass42");
                App.Is("Sigin");
                Assert.Equal("Change Password Failed", Device.Text("Signin_textview_nopolicy"));
                Maintain("Forgot Password", "pat@example.com", "NV100", "NV1234567", "89119", "NewPass42", "NewPass42");
                App.Is("Sigin");
                Assert.Equal("Password Reset", Device.Text("Signin_textview_nopolicy"));
                SignIn("pat@example.com", "NewPass42");
                App.Is("Root");
            }
        }

        [Fact]
        public void ContactUsListsAgenciesUnderTheirStates()
        {
            using (new Service(Policies.Car()))
            {
                // Opens the home menu directly with a policy, skipping sign-in.
                App.Open(typeof(Root), Policies.Car());
                Device.Tap("Contactus");
                App.Is("ContactUs");
                string[] rows = App.Rows(typeof(TextView));
                // The Arizona agency takes rows 0 to 6: state, name, phone, street, suite, city
                // line and map link.
                Assert.Equal(new[] { "Arizona", "Saguaro", "(602) 555-0199  <tel:(602) 555-0199>", "101 N 1st Ave", "Suite 300", "Phoenix, AZ 85003" }, rows.Take(6));
                Assert.Equal("Map and Directions  <http://maps.google.com/maps?q=101+North+1st+Avenue,+Suite+300,+Phoenix,+AZ+85003>", rows[6]);
                Assert.Equal(new[] { "Arizona", "Nevada" }, rows.Where(r => r == "Arizona" || r == "Nevada"));
                Assert.Equal("3900 S Maryland Pkwy #200", rows[10]);
                Assert.Contains("maps?q=3900+South+Maryland+Parkway,+Las+Vegas", rows[12]);
                // Tapping a phone number opens a tel: link, recorded in Device.Opened.
                Device.Tap("(775) 555-0117");
                Assert.Equal(new[] { "tel:(775) 555-0117" }, Device.Opened);
            }
        }

        static void PayFromBillPay(string cvv)
        {
            ReviewFromBillPay(cvv);
            Device.Tap("pb_PaymentButton");
            App.Is("PaymentComplete");
        }

        static void ReviewFromBillPay(string cvv)
        {
            App.Launch();
            SignIn("pat@example.com", "Secret123");
            App.Is("Root");
            Device.Tap("Paybill");
            App.Is("BillPay");
            // Picks the third installment option (index 2).
            Device.Pick("billpay_spinner_select_installment", 2);
            Device.Type("billpay_edittext_cc_number", "5555555555554444");
            Device.Type("billpay_edittext_cc_exp_month", "12");
            // An expiry year two years ahead keeps the card unexpired whenever the test runs.
            Device.Type("billpay_edittext_cc_exp_year", (DateTime.Now.Year + 2).ToString());
            Device.Type("billpay_edittext_cc_cvv", cvv);
            Device.Tap("billpay_button_review_payment");
            App.Is("ReviewPayment");
        }

        [Fact]
        public void PaymentIsMadeAndTheHomeMenuOffersNoOther()
        {
            Policy car = Policies.Car();
            using (new Service(car))
            {
                PayFromBillPay("123");
                Assert.Equal("Payment Processed", Device.Text("title"));
                Assert.Equal("Your payment has successfully processed.\n\nReceipt Number: 100001\n\nApproval Code: AP0001", Device.Text("message"));
                // The amount and pending detail are read from the same Policy instance the service
                // was built with.
                Assert.Equal(815m, car.LastPaymentAmount);
                Assert.Equal(new DateTime(2027, 4, 30, 23, 59, 59), car.PendingPaymentDetail.ExpDate);
                Device.Tap("buttonDone");
                App.Is("Root");
                // Done must clear the payment screens, leaving only Root, and paying again is
                // disabled.
                Assert.Equal(new[] { "Root" }, Device.Stack.Select(a => a.GetType().Name));
                Assert.False(Device.Find("Paybill").Enabled);
            }
        }

        [Fact]
        public void RefusedPaymentShowsWhy()
        {
            Policy car = Policies.Car();
            using (new Service(car))
            {
                // A five-digit security code is refused, so nothing is recorded and paying stays
                // enabled.
                PayFromBillPay("12345");
                Assert.Equal("Unable to Process Payment", Device.Text("title"));
                Assert.Equal("The security code is not valid.\n", Device.Text("message"));
                Assert.Null(car.LastPaymentAmount);
                Device.Tap("buttonDone");
                App.Is("Root");
                Assert.True(Device.Find("Paybill").Enabled);
            }
        }

        [Fact]
        public void FailedPaymentCallIsNotRepeated()
        {
            Policy car = Policies.Car();
            using (var service = new Service(car))
            {
                ReviewFromBillPay("123");
                // Clearing the pending detail on the shared policy after review makes the payment
                // call fail on the service side.
                car.PendingPaymentDetail = null;
                Device.Tap("pb_PaymentButton");
                App.Is("ErrorPage");
                Func<int> calls = () => service.Log.ToString().Split('\n').Count(l => l.StartsWith("error: "));
                // This wait is meant to time out: two seconds are given for a retry to appear,
                // then exactly one error line must exist.
                SpinWait.SpinUntil(() => calls() > 1, 2000);
                Assert.Equal(1, calls());
                Assert.Single(service.Log.ToString().Split('\n'), l => l.StartsWith("event 1 | ProcessPayment"));
                // One failure must produce one payment event and a single error page on the stack.
                Assert.Single(Device.Stack, a => a is ErrorPage);
            }
        }

        [Fact]
        public void ScreenFailureIsLoggedAndContinueUnwinds()
        {
            Policy broken = Policies.Car();
            // The screen gets a policy without vehicles while the service keeps its own complete
            // policy, so only the proof screen fails.
            broken.Vehicles = null;
            using (var service = new Service(Policies.Car()))
            {
                helperlib.PutLocalAuthentication("pat@example.com", "Secret123");
                App.Open(typeof(Root), broken);
                Device.Tap("Proof");
                App.Is("ErrorPage");
                // The logged event carries the screen name, the saved user and the policy number,
                // so the saved login must be set first.
                Assert.Contains("event 1 | ProofOfInsuranceList | Stand-in - Device | 4.0.3 | pat@example.com | NV100 | 0 |", service.Log.ToString());
                Device.Tap("ErrorPage_Button_Continue");
                App.Is("Root");
                // Continue unwinds past the failed screen back to a stack holding only Root.
                Assert.Equal(new[] { "Root" }, Device.Stack.Select(a => a.GetType().Name));
            }
        }
    }
}
