/*
 * Drives the app's activities on the simulated device and asserts on view texts, enabled states,
 * the activity stack and the URIs the app opens. Each test builds a policy from Policies.Car,
 * changed for the case at hand. No test starts a Service, so every screen works only from the
 * policy handed in, and each screen passes it on to the next. Where several buttons share a
 * caption they are tapped by text and index. Text typed into a field is usually followed by a tap
 * on another view, after which the tests expect the screen to have recalculated.
 */
using System;
using System.Linq;
using Android;
using Android.Widget;
using MelneRio.MASH;
using Xunit;

namespace MelneRio.Tests
{
    /// <summary>
    /// The jobs that need no service, worked through the app's own screens on the device, and
    /// the device paths they rest on.
    /// </summary>
    public class ScreenTests
    {
        static string Short(int year, int month, int day)
        {
            // Expected dates are built in the current culture, so the assertions match the app's
            // own ToShortDateString output on any machine.
            return new DateTime(year, month, day).ToShortDateString();
        }

        [Fact]
        public void HomeMenuShowsThePolicyAndOpensEachScreen()
        {
            App.Open(typeof(Root), Policies.Car());
            Assert.Equal("Primary Insured: Pat Driver", Device.Text("insuredname"));
            Assert.Equal("Policy #: NV100", Device.Text("policynumber"));
            Assert.True(Device.Find("Paybill").Enabled);
            // Each button must open a screen other than Root that carries the same policy. Back
            // must then return to Root, so the next button is tapped from the menu.
            foreach (var button in new[] { "Policyinfo", "Paybill", "Proof", "Start", "Toaccident", "DLPL", "Paymyway" })
            {
                Device.Tap(button);
                Assert.NotEqual("Root", Device.Top.GetType().Name);
                Assert.Equal("NV100", ((Policy)helperlib.DeserializeObject(Device.Top.Intent.GetStringExtra("policy"), typeof(Policy))).PolicyNumber);
                Device.Back();
                App.Is("Root");
            }
        }

        /// <summary>
        /// In every row the button stays disabled, and the caption gives the reason. EFT wins over
        /// the status, a paid or non-taking policy reads "No Payment Due", and "Cancelled" shows
        /// only when the policy is cancelled. Only the cancelled row shows the "call now" link.
        /// </summary>
        [Theory]
        [InlineData(true, true, PaymentStatus.InForceOutstandingRenewalOffer, false, "Pay Now (Automatic Payments)", false)]
        [InlineData(false, true, PaymentStatus.InForcePaid, false, "Pay Now (No Payment Due)", false)]
        [InlineData(false, false, PaymentStatus.InForceOutstandingRenewalOffer, false, "Pay Now (No Payment Due)", false)]
        [InlineData(false, false, PaymentStatus.InForceOutstandingRenewalOffer, true, "Pay Now (Cancelled)", false)]
        public void PayButtonFollowsTheWayThePolicyPays(bool eft, bool canTakePayment, PaymentStatus status, bool cancelled, string caption, bool enabled)
        {
            Policy pi = Policies.Car();
            pi.IsEft = eft;
            pi.CanTakePayment = canTakePayment;
            pi.d_paymentstatus = status;
            pi.Cancelled = cancelled;
            App.Open(typeof(Root), pi);
            Assert.Equal(caption, Device.Text("Paybill"));
            Assert.Equal(enabled, Device.Find("Paybill").Enabled);
            Assert.Equal(cancelled, Device.Text("nopayment").Contains("call now"));
        }

        [Fact]
        public void CancelledPolicyOffersTheCallNowLink()
        {
            Policy pi = Policies.Car();
            pi.Cancelled = true;
            App.Open(typeof(Root), pi);
            Assert.Equal("If you would like to start a new policy, call now! 800-555-0100", Device.Text("nopayment"));
            Device.Tap("nopayment");
            // Device.Opened lists the URIs the app launched. The number is dialled with its dashes
            // removed.
            Assert.Equal(new[] { "tel:8005550100" }, Device.Opened);
        }

        [Fact]
        public void PolicyInformationListsTextsVehiclesAndDrivers()
        {
            App.Open(typeof(PolicyInfo), Policies.Car());
            Assert.Equal("Current Amount Due: " + 275.ToString("c"), Device.Text("pi_MonthlyPayment"));
            Assert.Equal("Effective Date: " + Short(2026, 7, 1), Device.Text("pi_EffectiveDate"));
            Assert.Equal("Expiration Date: " + new DateTime(2027, 1, 31).ToShortDateString(), Device.Text("pi_ExpirationDate"));
            // Rows are in screen order: a section header, then year, make, model and an indented
            // VIN line per vehicle, then the drivers as "last, first".
            string[] texts = App.Rows(typeof(TextView));
            Assert.Equal(new[] { "Vehicles", "2019", "Toyota", "Corolla", "     VIN: 2T1BURHE0KC123456", "2015", "Ford", "F-150", "     VIN: 1FTEW1EF5FFA65432", "Drivers", "Driver, Pat", "Driver, Sam" }, texts);
            Assert.Equal(2, App.Rows(typeof(Button)).Count(b => b == "ID Card"));

            // Index 1 picks the second "ID Card" button, so the card must show the second
            // vehicle's VIN.
            Device.Tap("ID Card", 1);
            App.Is("ViewIDCard");
            Assert.Equal("1FTEW1EF5FFA65432", Device.Text("MakeandModel"));
            Device.Back();
            Device.Tap("pi_ButtonMakePayment");
            App.Is("BillPay");
        }

        [Fact]
        public void EftPolicyHidesMakePaymentAndSaysSo()
        {
            Policy pi = Policies.Car();
            pi.IsEft = true;
            App.Open(typeof(PolicyInfo), pi);
            Assert.Equal("Payments made by EFT", Device.Text("pi_EFT"));
            // Device.Find throws ArgumentException when no view has the id, and this is how these
            // tests show that a view is absent.
            Assert.Throws<ArgumentException>(() => Device.Find("pi_ButtonMakePayment"));
        }

        [Fact]
        public void ProofOfInsuranceOpensTheCardForTheVehicleChosen()
        {
            Policy pi = Policies.Car();
            App.Open(typeof(ProofOfInsuranceList), pi);
            Assert.Equal("Policy #: NV100", Device.Text("pii_num"));
            Device.Tap("ID Card", 1);
            App.Is("ViewIDCard");
            Assert.Equal("2015 FORD F-150", Device.Text("Auto"));
            // The coverage dates use a fixed MM/dd/yy form, not the culture's short date the other
            // screens use.
            Assert.Equal("07/01/26 to 01/31/27", Device.Text("tvdates"));
            Assert.Equal("Pat Driver", Device.Text("Border1"));
            Assert.Equal("Las Vegas, NV  89119", Device.Text("Border3"));
            Assert.Equal("This card has been approved by the Nevada Commissioner of Insurance.", Device.Text("bottombottom2"));
            // An ordinary vehicle leaves the top footer empty.
            Assert.Equal("", Device.Text("bottomtop"));
        }

        [Fact]
        public void CancelledPolicyListsVehiclesWithoutCards()
        {
            Policy pi = Policies.Car();
            pi.Cancelled = true;
            App.Open(typeof(ProofOfInsuranceList), pi);
            Assert.Equal("This policy has been cancelled.  Proof of insurance is not available for these vehicles.", Device.Text("pii_title"));
            Assert.Contains("     VIN: 2T1BURHE0KC123456", App.Rows(typeof(TextView)));
            Assert.Empty(App.Rows(typeof(Button)));
        }

        [Fact]
        public void IdCardFootersForOperatorPoliciesAndArizona()
        {
            Policy pi = Policies.Car();
            // A vehicle year of 1901 turns the first card into an operator policy card. A
            // non-empty Address2 takes the third border line in place of city, state and zip.
            pi.Vehicles[0].VehicleYear = "1901";
            pi.PolicyHolder_Address2 = "Apt 7";
            App.Open(typeof(ProofOfInsuranceList), pi);
            Device.Tap("ID Card");
            App.Is("ViewIDCard");
            Assert.Equal("Operator Policy", Device.Text("Auto"));
            Assert.StartsWith("This card constitutes evidence of an operator's policy", Device.Text("bottomtop"));
            Assert.Equal("Apt 7", Device.Text("Border3"));

            // The footer follows the pending detail's State, not the holder's. The screen is
            // reopened so that the change is read from a fresh launch.
            pi.PendingPaymentDetail.State = "AZ";
            App.Open(typeof(ProofOfInsuranceList), pi);
            Device.Tap("ID Card", 1);
            App.Is("ViewIDCard");
            Assert.Equal("NAIC Code: 10007           AZ DOT ID: 1245", Device.Text("bottommiddle2"));
            // The Arizona card has neither of these two views.
            Assert.Throws<ArgumentException>(() => Device.Find("One"));
            Assert.Throws<ArgumentException>(() => Device.Find("imageone"));
        }

        static void EnterCard(string number, string month, string year, string cvv)
        {
            Device.Type("billpay_edittext_cc_number", number);
            Device.Type("billpay_edittext_cc_exp_month", month);
            Device.Type("billpay_edittext_cc_exp_year", year);
            Device.Type("billpay_edittext_cc_cvv", cvv);
        }

        [Fact]
        public void BillPayWorksOutAmountsByMonthAmountAndDate()
        {
            App.Open(typeof(BillPay), Policies.Car());
            // The first installment, 275, pays through Feb 28. Index 2, three months for 815,
            // moves the date to Apr 30.
            Assert.Equal("New expiration date " + Short(2027, 2, 28) + " 11:59:59 PM", Device.Text("billpay_textview_new_expiration_date"));
            Device.Pick("billpay_spinner_select_installment", 2);
            Assert.Equal("New expiration date " + Short(2027, 4, 30) + " 11:59:59 PM", Device.Text("billpay_textview_new_expiration_date"));

            Device.Pick("billpay_spinner_select_pay_my_way", 1);
            // Switching to amount mode fills the field with the installment that was chosen, 815.
            Assert.Equal("815", Device.Text("billpay_edittext_pay_an_amount"));
            Device.Type("billpay_edittext_pay_an_amount", "475");
            Device.Tap("billpay_textview_cc_number_header");
            // 475 less the fee is 470, which is one month of 270 plus 200 toward March, and the
            // test expects that to reach Mar 23.
            Assert.Equal("New expiration date " + Short(2027, 3, 23) + " 11:59:59 PM", Device.Text("billpay_textview_new_expiration_date"));

            Device.Pick("billpay_spinner_select_pay_my_way", 2);
            Device.Date("billpay_datepicker_pay_thru_date", 2027, 2, 21);
            // In date mode, Feb 21 is priced at 205, the same figure RulesTests gets from the rule
            // directly.
            Assert.Equal("Your payment amount will be " + 205.ToString("c"), Device.Text("billpay_textview_pay_thru_date_amount"));
            EnterCard("4111111111111111", "12", (DateTime.Now.Year + 2).ToString(), "123");
            Device.Tap("billpay_button_review_payment");
            App.Is("ReviewPayment");
            // The pay-through date from date mode travels on to the review screen.
            Assert.Equal("Paid Through: " + Short(2027, 2, 21) + " 11:59:59 PM", Device.Text("pb_PaidThroughDate"));
        }

        [Fact]
        public void BillPayKeepsTheAmountAndDateInRange()
        {
            App.Open(typeof(BillPay), Policies.Car());
            Device.Pick("billpay_spinner_select_pay_my_way", 1);
            Device.Type("billpay_edittext_pay_an_amount", "100");
            Device.Tap("billpay_textview_cc_number_header");
            // Both 100, below the 275 minimum, and 3246, above the 3245 top, are put back to 275,
            // not clamped to the nearer limit. Exactly 3245 is kept.
            Assert.Equal("275", Device.Text("billpay_edittext_pay_an_amount"));
            Device.Type("billpay_edittext_pay_an_amount", "3246");
            Device.Tap("billpay_textview_cc_number_header");
            Assert.Equal("275", Device.Text("billpay_edittext_pay_an_amount"));
            Device.Type("billpay_edittext_pay_an_amount", "3245");
            Device.Tap("billpay_textview_cc_number_header");
            Assert.Equal("3245", Device.Text("billpay_edittext_pay_an_amount"));

            Device.Pick("billpay_spinner_select_pay_my_way", 2);
            Device.Date("billpay_datepicker_pay_thru_date", 2028, 6, 1);
            var picker = (DatePicker)Device.Find("billpay_datepicker_pay_thru_date");
            // DatePicker.Month is zero-based as in Android, so 11 is December. A 2028 date is held
            // at the Dec 31, 2027 MaximumPaymentDate, which costs 11 × 270 + 5 = 2975.
            Assert.Equal(new[] { 2027, 11, 31 }, new[] { picker.Year, picker.Month, picker.DayOfMonth });
            Assert.Equal("Your payment amount will be " + 2975.ToString("c"), Device.Text("billpay_textview_pay_thru_date_amount"));
            Device.Date("billpay_datepicker_pay_thru_date", 2027, 1, 1);
            // An early date well before the Jan 31 expiry is still priced, here at 95.
            Assert.Equal("Your payment amount will be " + 95.ToString("c"), Device.Text("billpay_textview_pay_thru_date_amount"));
        }

        [Fact]
        public void ReviewIsEnabledOnlyWhenTheCardPasses()
        {
            App.Open(typeof(BillPay), Policies.Car());
            EnterCard("4111111111111112", "12", (DateTime.Now.Year + 2).ToString(), "123");
            Device.Tap("billpay_textview_cc_number_header");
            // A number that fails the Luhn sum shows the invalid message and keeps review
            // disabled.
            Assert.Equal("The card number entered is invalid", Device.Text("billpay_textview_cc_message"));
            Assert.False(Device.Find("billpay_button_review_payment").Enabled);

            EnterCard("4111111111111111", "1", (DateTime.Now.Year - 1).ToString(), "123");
            Device.Tap("billpay_textview_cc_number_header");
            // With a valid number the message names the card type, but the past expiry year alone
            // keeps review disabled.
            Assert.Equal("You are paying with a Visa", Device.Text("billpay_textview_cc_message"));
            Assert.False(Device.Find("billpay_button_review_payment").Enabled);

            Device.Type("billpay_edittext_cc_exp_year", (DateTime.Now.Year + 2).ToString());
            Device.Type("billpay_edittext_cc_cvv", "12");
            // These two assertions follow typing with no header tap, so the CVV check runs as the
            // field changes: two digits disable review and three enable it.
            Assert.False(Device.Find("billpay_button_review_payment").Enabled);
            Device.Type("billpay_edittext_cc_cvv", "123");
            Assert.True(Device.Find("billpay_button_review_payment").Enabled);
            Device.Tap("billpay_button_review_payment");
            App.Is("ReviewPayment");
            // Month "1" reaches ReviewPayment zero-padded, so the extra is always MMYYYY, six
            // digits, which is the form the server's expiry check requires.
            Assert.Equal("01" + (DateTime.Now.Year + 2), Device.Top.Intent.GetStringExtra("ccexp"));
        }

        [Fact]
        public void BillPayHidesThePaymentOptionsWhenNoneCanBeTaken()
        {
            Policy pi = Policies.Car();
            pi.d_paymentstatus = PaymentStatus.InForcePaid;
            App.Open(typeof(BillPay), pi);
            Assert.Equal("Currently there is not a payment due for your policy.", Device.Text("billpay_textview_policy_status_message"));
            // When no payment can be taken, the status message shows and the review button is not
            // on the screen at all.
            Assert.Throws<ArgumentException>(() => Device.Find("billpay_button_review_payment"));
        }

        static Android.Content.Intent Review(Policy pi)
        {
            // These are the extras ReviewPayment reads. The amount and date match the three-month
            // case, 815 through Apr 30.
            return new Android.Content.Intent().PutExtra("policy", helperlib.SerializeObject(pi)).PutExtra("paymentamount", 815)
                .PutExtra("paythrudate", Short(2027, 4, 30)).PutExtra("cardnumber", "4111111111111111").PutExtra("cardtype", "Visa")
                .PutExtra("cvv", "123").PutExtra("ccexp", "122030");
        }

        [Fact]
        public void ReviewPaymentShowsWhatWillBeCharged()
        {
            // Launched directly rather than through App.Open, because the review screen needs more
            // extras than the policy alone.
            Device.Load(typeof(Root).Assembly);
            Device.Launch(typeof(ReviewPayment), Review(Policies.Car()));
            App.Is("ReviewPayment");
            Assert.Equal("Payment Amount: " + 815.ToString("c"), Device.Text("pb_AmountDueHeader"));
            Assert.Equal("Paid Through: " + Short(2027, 4, 30) + " 11:59:59 PM", Device.Text("pb_PaidThroughDate"));
            Assert.Equal("Paid With: Visa - Card #: *1111", Device.Text("pb_PaymentMethod"));
            Assert.Contains("amount of " + 815.ToString("c") + " and applying the payment to policy number NV100.", Device.Text("rp_PaymentMessage"));

            Policy inactive = Policies.Car();
            inactive.PendingPaymentDetail.d_policystatus = PolicyStatus.Inactive;
            Device.Load(typeof(Root).Assembly);
            Device.Launch(typeof(ReviewPayment), Review(inactive));
            App.Is("ReviewPayment");
            // For an inactive policy the paid-through line is left empty.
            Assert.Equal("", Device.Text("pb_PaidThroughDate"));
        }

        [Fact]
        public void StartClaimDialsTheClaimsLine()
        {
            App.Open(typeof(StartClaim), Policies.Car());
            Assert.Equal("Policy #: NV100", Device.Text("txtPolicyNumber"));
            Assert.Equal("Insured: Pat Driver", Device.Text("txtCustomerName"));
            Device.Tap("btnCallNow");
            Assert.Equal(new[] { "tel:8005550100" }, Device.Opened);
        }

        [Fact]
        public void AccidentChecklistShowsNineStepsWithPhoneLinks()
        {
            App.Open(typeof(AccidentChecklist), Policies.Car());
            Assert.Equal("Insured: Pat Driver", Device.Text("AccidentChecklist_policy_display"));
            Assert.Equal("Move to a safe location if you or your car is creating a safety hazard or if you're concerned with your safety.", Device.Text("AccidentChecklist_TextView_1"));
            // All nine steps must be filled, and the seventh is the one that dials.
            for (int i = 1; i <= 9; i++)
                Assert.NotEqual("", Device.Text("AccidentChecklist_TextView_" + i));
            Device.Tap("AccidentChecklist_TextView_7");
            Assert.Equal(new[] { "tel:8005550100" }, Device.Opened);
        }

        static string Miles()
        {
            // The miles figure is spread over three one-digit views, so a value under 100 reads
            // with leading zeros, such as "000".
            return Device.Text("mpm1") + Device.Text("mpm2") + Device.Text("mpm3");
        }

        [Fact]
        public void MileageEstimatorCountsAndDialsTheAgency()
        {
            App.Open(typeof(DLPLEstimator), Policies.Car());
            Assert.Equal("250", Miles());
            // The counter starts at 250, and each thumb-up adds 25.
            Assert.Equal(new[] { "11%", "21%" }, new[] { Device.Text("dlp"), Device.Text("plp") });
            Device.Tap("thumbup");
            Assert.Equal("275", Miles());
            Device.Tap("callus");
            // The dialled number is the agency phone with the parentheses and dash dropped but the
            // space kept.
            Assert.Equal(new[] { "tel:702 5550142" }, Device.Opened);
            Assert.Equal("Call your agent to start - (702) 555-0142", Device.Text("callus"));
        }

        [Fact]
        public void MileageCounterStaysInRangeAndGivesNoDiscountAbove833()
        {
            App.Open(typeof(DLPLEstimator), Policies.Car());
            for (int i = 0; i < 23; i++)
                Device.Tap("thumbup");
            // 250 + 23 × 25 = 825 still earns a discount. One more tap gives 850, past 833, and
            // both figures drop to 0%.
            Assert.Equal("825", Miles());
            Assert.NotEqual("0%", Device.Text("plp"));
            Device.Tap("thumbup");
            Assert.Equal(new[] { "0%", "0%" }, new[] { Device.Text("dlp"), Device.Text("plp") });
            for (int i = 0; i < 7; i++)
                Device.Tap("thumbup");
            // Seven more taps would reach 1025, so the counter is held at 999. One step down from
            // there reads 975, not 974.
            Assert.Equal("999", Miles());
            Device.Tap("thumbdown");
            Assert.Equal("975", Miles());
            for (int i = 0; i < 40; i++)
                Device.Tap("thumbdown");
            // Forty steps down stop at zero rather than going negative.
            Assert.Equal("000", Miles());
        }

        [Fact]
        public void PayMyWayOpensWithThePolicy()
        {
            App.Open(typeof(Root), Policies.Car());
            Device.Tap("Paymyway");
            App.Is("PayMyWay");
            // Crash stays null only if opening PayMyWay threw nothing.
            Assert.Null(Device.Crash);
        }

        [Fact]
        public void NoHistoryScreensLeaveTheStack()
        {
            App.Launch();
            App.Is("Sigin");
            // Each of these screens is the only activity on the stack, so moving from Sigin to
            // UserMaintenance leaves nothing behind.
            Assert.Equal(new[] { "Sigin" }, Device.Stack.Select(a => a.GetType().Name));
            Device.Tap("Signin_Button_NewUserMaintenance");
            App.Is("UserMaintenance");
            Assert.Equal(new[] { "UserMaintenance" }, Device.Stack.Select(a => a.GetType().Name));
        }

        [Fact]
        public void BackFromReviewClearsTheStackDownToOneRoot()
        {
            App.Open(typeof(Root), Policies.Car());
            Device.Tap("Paybill");
            App.Is("BillPay");
            EnterCard("4111111111111111", "12", (DateTime.Now.Year + 2).ToString(), "123");
            Device.Tap("billpay_button_review_payment");
            App.Is("ReviewPayment");
            Device.Tap("pb_ButtonBack");
            App.Is("Root");
            // Back from the review screen clears BillPay and any earlier Root, leaving exactly one
            // Root.
            Assert.Equal(new[] { "Root" }, Device.Stack.Select(a => a.GetType().Name));
        }
    }
}
