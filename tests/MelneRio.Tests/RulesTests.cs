/*
 * Checks the app's pure rules in helperlib and CreditCard against the numbers in Policies.Detail
 * and Policies.Car, with no service and no screen. The car detail's month bands start after its
 * Jan 31 expiry at 270 each plus a 5 fee, so every expected date and amount below can be traced by
 * hand. Checks whose dates could be affected by culture run inside DayFirst and must give the same
 * values there. Each case builds its own detail or policy, because some rules write their outcome
 * back into the object they receive.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using MelneRio.MASH;
using Mono.Data.Sqlite;
using Xunit;

namespace MelneRio.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: payment dates and amounts, discounts, card checks, the
    /// policy texts, the local login store and the policy's XML form.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// Used as the moment of payment. Only in the probation case does it change the result,
        /// which is then counted one month from this day.
        /// </summary>
        static readonly DateTime Postmark = new DateTime(2027, 3, 5, 14, 10, 0);

        /// <summary>
        /// Runs the check on a device set to a day-first date culture.
        /// </summary>
        static void DayFirst(Action check)
        {
            // Restored in finally, so a failing assertion does not leave the next test on this
            // thread in en-GB.
            CultureInfo was = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                check();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = was;
            }
        }

        [Fact]
        public void PayThroughDateFollowsTheMonthBands()
        {
            // 275 less the 5 fee pays month 1 exactly; 205 leaves 70 of 270 over 27 days, so 7
            // days uncovered.
            var detail = Policies.Detail();
            // The pay-through date is always end of day, 23:59:59, which matches the time the
            // bill-pay screen shows.
            Assert.Equal(new DateTime(2027, 2, 28, 23, 59, 59), helperlib.GetPaymentThruDateByPaymentAmount(detail, Postmark, 275));
            // A successful calculation marks the detail as valid, and the server relies on this
            // flag before it moves ExpDate.
            Assert.True(detail.NewExpDatePassedValidation);
            Assert.Equal(new DateTime(2027, 2, 21, 23, 59, 59), helperlib.GetPaymentThruDateByPaymentAmount(Policies.Detail(), Postmark, 205));
            // 815 less the 5 fee is 810, exactly three months at 270, so the date moves three
            // month-ends past Jan 31, to Apr 30.
            Assert.Equal(new DateTime(2027, 4, 30, 23, 59, 59), helperlib.GetPaymentThruDateByPaymentAmount(Policies.Detail(), Postmark, 815));
        }

        [Fact]
        public void PayThroughDateFailsWithNoBandOrNothingDue()
        {
            var detail = Policies.Detail();
            helperlib.GetPaymentThruDateByPaymentAmount(detail, Postmark, 275);
            // The second call has 5 less the fee, which is 0, and buys no band. The flag ends up
            // false even though the first call set it to true, so each call sets the flag afresh
            // rather than only raising it.
            helperlib.GetPaymentThruDateByPaymentAmount(detail, Postmark, 5);
            Assert.False(detail.NewExpDatePassedValidation);

            detail = Policies.Detail();
            detail.IsPaymentDue = false;
            // With no payment due, the result is DateTime's default value, 1 January of year 1,
            // and no exception is thrown.
            Assert.Equal(default(DateTime), helperlib.GetPaymentThruDateByPaymentAmount(detail, Postmark, 275));
            Assert.False(detail.NewExpDatePassedValidation);
        }

        [Fact]
        public void ALapseOnProbationCountsFromThePostmark()
        {
            var detail = Policies.Detail();
            detail.DaysLapsed = 5;
            // Five days lapsed without probation leave the result at the same Feb 28 as the plain
            // case.
            Assert.Equal(new DateTime(2027, 2, 28, 23, 59, 59), helperlib.GetPaymentThruDateByPaymentAmount(detail, Postmark, 275));
            detail = Policies.Detail();
            detail.DaysLapsed = 5;
            detail.IsOnProbation = true;
            // On probation the month counts from the postmark instead: Mar 5 plus one month is Apr
            // 5 at 23:59:59, and this must hold under a day-first culture.
            DayFirst(() => Assert.Equal(new DateTime(2027, 4, 5, 23, 59, 59), helperlib.GetPaymentThruDateByPaymentAmount(detail, Postmark, 275)));
        }

        [Fact]
        public void AmountForADateCoversThePartOfItsMonth()
        {
            // This is the inverse of the band test: Feb 21 is where 205 paid through, and the end
            // of February is where 275 paid through.
            Assert.Equal(205m, helperlib.GetPaymentAmountBasedOnPayThruDate(Policies.Detail(), new DateTime(2027, 2, 21)));
            Assert.Equal(275m, helperlib.GetPaymentAmountBasedOnPayThruDate(Policies.Detail(), new DateTime(2027, 2, 28, 23, 59, 59)));
            var unpriced = Policies.Detail();
            unpriced.ExpenseFee = 0;
            // With no expense fee, a date before the Jan 31 expiry costs nothing.
            Assert.Equal(0m, helperlib.GetPaymentAmountBasedOnPayThruDate(unpriced, new DateTime(2027, 1, 15)));
        }

        [Fact]
        public void MileageDiscountUsesWholeThousandsOfMilesAYear()
        {
            double max = 0, min = 0;
            // Both results come back through the ref parameters, so max and min are reused between
            // the two calls.
            helperlib.CalculateDLPL(500, ref max, ref min);
            Assert.Equal(new[] { 10.0, 5.0 }, new[] { max, min });
            // 500 and 583 a month are 6,000 and 6,996 a year. Both are six whole thousands, so
            // they earn the same 10 and 5.
            helperlib.CalculateDLPL(583, ref max, ref min);
            Assert.Equal(new[] { 10.0, 5.0 }, new[] { max, min });
        }

        [Fact]
        public void CardExpiryAndSecurityCodeChecks()
        {
            // The rule returns a dictionary of named checks, and each assertion reads only the key
            // it tests.
            DayFirst(() => Assert.True(helperlib.ValidateCreditCardExpDate(12, DateTime.Now.Year + 1)["IsValidCreditCardMonth"]));
            Assert.False(helperlib.ValidateCreditCardExpDate(1, DateTime.Now.Year - 1)["IsValidCreditCardYear"]);
            // A month of 13 fails the month check even with a future year.
            Assert.False(helperlib.ValidateCreditCardExpDate(13, DateTime.Now.Year + 1)["IsValidCreditCardMonth"]);
            // Two digits are too few for a security code, and three pass.
            Assert.False(helperlib.ValidateCreditCardCVV("12"));
            Assert.True(helperlib.ValidateCreditCardCVV("123"));
        }

        /// <summary>
        /// An expired policy can still pay when it is 11 days lapsed and not on probation.
        /// Probation or 32 days lapsed stop it. In every row the message is empty exactly when the
        /// payment options show.
        /// </summary>
        [Theory]
        [InlineData(PaymentStatus.InForceOutstandingRenewalOffer, 0, false, "", true)]
        [InlineData(PaymentStatus.InForcePaid, 0, false, "Currently there is not a payment due for your policy.", false)]
        [InlineData(PaymentStatus.NotInforceExpired, 11, true, "Your policy is not currently in force, please contact your agent to renew your policy.", false)]
        [InlineData(PaymentStatus.NotInforceExpired, 11, false, "", true)]
        [InlineData(PaymentStatus.NotInforceExpired, 32, false, "Your policy is not currently in force, please contact your agent to renew your policy.", false)]
        [InlineData(PaymentStatus.NotInforcePending, 0, false, "The information for your policy is not yet available online.  If you need immediate information, please contact you agent.", false)]
        public void PaymentStatusSaysWhetherPaymentsCanBeOffered(PaymentStatus status, int daysLapsed, bool probation, string message, bool canPay)
        {
            Policy pi = Policies.Car();
            pi.d_paymentstatus = status;
            pi.PendingPaymentDetail.DaysLapsed = daysLapsed;
            pi.PendingPaymentDetail.IsOnProbation = probation;
            Assert.Equal(message, helperlib.GetPaymentStatusMessage(pi));
            Assert.Equal(canPay, helperlib.CanShowPaymentOptions(pi));
        }

        [Fact]
        public void MakePaymentIsOfferedOnlyWithoutEftOnAPolicyInForce()
        {
            Policy pi = Policies.Car();
            // The base car policy is in force, can take payment and has IsEft false. Each
            // following case changes one of these three, and any one of them alone turns the
            // option off.
            Assert.True(helperlib.EnableMakePaymentOption(pi));
            pi.IsEft = true;
            Assert.False(helperlib.EnableMakePaymentOption(pi));
            pi = Policies.Car();
            pi.d_paymentstatus = PaymentStatus.NotInforceExpired;
            Assert.False(helperlib.EnableMakePaymentOption(pi));
            pi = Policies.Car();
            pi.CanTakePayment = false;
            Assert.False(helperlib.EnableMakePaymentOption(pi));
        }

        [Fact]
        public void ExpirationAndCancellationTexts()
        {
            Policy pi = Policies.Car();
            pi.PendingPaymentDetail.ExpDate = new DateTime(2027, 4, 15);
            // For a car the date comes from the pending detail's ExpDate, so moving only that date
            // moves the text.
            Assert.Equal("Expiration Date: " + new DateTime(2027, 4, 15).ToShortDateString(), helperlib.GetExpirationDateText(pi));
            Assert.Equal("", helperlib.GetCancellationText(pi));
            pi.d_policytype = PolicyType.Home;
            // For a home policy the date comes from ActiveExpDate instead.
            Assert.Equal("Expiration Date: " + pi.ActiveExpDate.ToShortDateString(), helperlib.GetExpirationDateText(pi));

            pi.CancelDate = new DateTime(2027, 1, 10);
            pi.LegalCancelNotice = LegalCancelNoticeStatus.LegalNoticeOfCancellation;
            // A legal cancellation notice replaces the expiry with CancelDate and adds the pay-now
            // warning. Setting Cancelled then changes both the label and the warning.
            Assert.Equal("Expiration Date: " + new DateTime(2027, 1, 10).ToShortDateString(), helperlib.GetExpirationDateText(pi));
            Assert.Equal("Pay now to prevent cancellation on " + new DateTime(2027, 1, 10).ToShortDateString() + ".", helperlib.GetCancellationText(pi));
            pi.Cancelled = true;
            Assert.Equal("Policy Cancelled Date: " + new DateTime(2027, 1, 10).ToShortDateString(), helperlib.GetExpirationDateText(pi));
            Assert.Equal("CANCELLED POLICY - NO COVERAGE PROVIDED.", helperlib.GetCancellationText(pi));
        }

        [Fact]
        public void InstallmentTextsForCarAndHome()
        {
            Policy pi = Policies.Car();
            // One entry per month of PremiumFullTermWithFees: 275 for one month up to 3245, which
            // is 12 × 270 + 5, for twelve.
            List<string> car = helperlib.GetInstallmentItemsText(pi);
            Assert.Equal(12, car.Count);
            Assert.Equal("1 Month - " + 275.ToString("c"), car[0]);
            Assert.Equal("12 Months - " + 3245.ToString("c"), car[11]);
            pi.d_policytype = PolicyType.Home;
            // A home policy gets only two choices, the first two with-fee amounts, 275 and 545.
            Assert.Equal(new[] { "Current Installment - " + 275.ToString("c"), "Paid In Full - " + 545.ToString("c") }, helperlib.GetInstallmentItemsText(pi));
            Assert.Equal(2, helperlib.GetHowToPayItems(PolicyType.Home).Length);
        }

        [Fact]
        public void LocalLoginIsKeptEncrypted()
        {
            // The login is written to the local SQLite store behind helperlib.GetConnection. The
            // test then reads the raw row with UsersID 1 to see how it is stored.
            helperlib.PutLocalAuthentication("pat@example.com", "Secret123");
            string user = "", password = "";
            helperlib.GetLocalAuthentication(ref user, ref password);
            Assert.Equal(new[] { "pat@example.com", "Secret123" }, new[] { user, password });

            SqliteConnection conn = helperlib.GetConnection();
            using (SqliteCommand c = conn.CreateCommand())
            {
                c.CommandText = "SELECT UserName, Password FROM Users WHERE UsersID=1";
                // The connection is opened only after the command exists, and is closed again once
                // the row has been read.
                conn.Open();
                using (SqliteDataReader r = c.ExecuteReader())
                {
                    Assert.True(r.Read());
                    // The stored user name does not contain the address in clear, and the password
                    // column decrypts with the passphrase named in the next line.
                    Assert.DoesNotContain("pat", (string)r["UserName"]);
                    Assert.Equal("Secret123", helperlib.DecryptStringAES((string)r["Password"], "local|secret"));
                }
                conn.Close();
            }
        }

        [Fact]
        public void PolicyComesBackFromItsXml()
        {
            Policy pi = Policies.Car();
            pi.CancelDate = new DateTime(2027, 1, 10);
            // The policy makes a round trip through the same XML form the screens pass in their
            // "policy" extra.
            var back = (Policy)helperlib.DeserializeObject(helperlib.SerializeObject(pi), typeof(Policy));
            Assert.Equal(pi.PolicyNumber, back.PolicyNumber);
            Assert.Equal(pi.CancelDate, back.CancelDate);
            // The nested vehicle array, the premium array, the enum and the nullable-looking
            // CancelDate all survive the round trip.
            Assert.Equal("1FTEW1EF5FFA65432", back.Vehicles[1].VIN);
            Assert.Equal(pi.PendingPaymentDetail.PremiumFullTermWithFees, back.PendingPaymentDetail.PremiumFullTermWithFees);
            Assert.Equal(PaymentStatus.InForceOutstandingRenewalOffer, back.d_paymentstatus);
        }

        /// <summary>
        /// Spaces inside a number are accepted. The American Express number is recognised by type
        /// yet reported as not valid. A number that fails the Luhn sum, or is too short, or has no
        /// known prefix, gives "INVALID".
        /// </summary>
        [Theory]
        [InlineData("4111 1111 1111 1111", true, "Visa")]
        [InlineData("5555555555554444", true, "Mastercard")]
        [InlineData("6011111111111117", true, "Discover")]
        [InlineData("378282246310005", false, "American Express")]
        [InlineData("4111111111111112", false, "INVALID")]
        [InlineData("41111111111114", false, "INVALID")]
        [InlineData("1234567890123456", false, "INVALID")]
        public void CardNumbersAreTypedAndLuhnChecked(string number, bool valid, string desc)
        {
            CreditCard.CreditCardValidation v = CreditCard.Validate(number);
            Assert.Equal(valid, v.ValidCardNumber);
            Assert.Equal(desc, v.CreditCardDesc);
        }
    }
}
