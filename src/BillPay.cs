/*
 * Runs a bill-payment screen for one insurance policy. The screen lets the user pick a payment
 * amount in one of three ways, enter card details, and then move on to a review screen. OnCreate
 * reads the policy from the launching intent, copies its twelve full-term amounts, seeds
 * payment_amount and pay_thru_date, and wires every control. The installment spinner, the typed
 * amount and the date picker each rewrite the shared payment_amount and pay_thru_date, and the
 * last one used wins. Five validity flags are combined by EnableReviewPayment, which decides
 * whether the review button is enabled. Errors raised during setup start an error activity whose
 * result can close this screen.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using MelneRio.MASH;
using System.Runtime.Serialization.Json;
using Java.Util;

namespace MelneRio
{
    class UserServices
    {
    }

    /// <summary>
    /// Locked to portrait. NoHistory is false, so this activity stays in the back stack after it
    /// starts ReviewPayment.
    /// </summary>
    [Activity(Label = "My Happy Car", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.Blank", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, NoHistory = false)]
    public class BillPay : Activity
    {
        private Spinner spinner_select_pay_my_way;
        private Spinner spinner_select_installment;
        private TextView textview_select_installment_header;
        private TextView textview_pay_an_amount_header;
        private EditText edittext_pay_an_amount;
        private TextView textview_pay_an_amount_minimum;
        private TextView textview_new_expiration_date;
        private TextView textview_pay_thru_date_header;
        private DatePicker datepicker_pay_thru_date;
        private TextView textview_pay_thru_date_amount;
        private Button button_review_payment;
        private TextView textview_cc_number_header;
        private EditText edittext_cc_number;
        private TextView textview_cc_expdate;
        private EditText edittext_cc_exp_month;
        private TextView textview_cc_expdate_slash;
        private EditText edittext_cc_exp_year;
        private TextView textview_cc_message;
        private EditText edittext_cc_cvv;
        private TextView textview_cc_seccode;
        private TextView textview_policy_status_message;
        private TextView textview_policynumber;
        private TextView textview_insured_name;
        /// <summary>
        /// Given an instance here so that pi.GetType() can supply the target type when OnCreate
        /// deserializes the real policy over it.
        /// </summary>
        private MelneRio.MASH.Policy pi = new MelneRio.MASH.Policy();
        /// <summary>
        /// Shared by all three payment modes. It is recomputed from payment_amount, or taken from
        /// the picker, and sent to the review screen as a short date string.
        /// </summary>
        private DateTime pay_thru_date = DateTime.Now;
        /// <summary>
        /// Stays empty until a non-blank card number is checked on focus loss. It is sent as
        /// "cardtype" either way.
        /// </summary>
        private String cc_type = string.Empty;

        /// <summary>
        /// The single amount handed to ReviewPayment. Each mode overwrites it, so it always
        /// reflects whichever control changed last.
        /// </summary>
        private int payment_amount;
        /// <summary>
        /// Holds exactly twelve entries copied in OnCreate. Installment spinner position n reads
        /// entry n, so that spinner must never list more than twelve items.
        /// </summary>
        private int[] monthly_premium_with_fees = new int[12];


        /// <summary>
        /// Starts true, unlike the four card flags. The seeded amount therefore never blocks the
        /// review button on its own.
        /// </summary>
        private bool _isvalidpaymentamount = true;

        /// <summary>
        /// Switches the visible controls for the chosen pay mode. Position 0 is installments, 1 is
        /// a typed amount and 2 is a through-date. The item order from GetHowToPayItems must match
        /// these positions.
        /// </summary>
        private void _payment_types_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            switch (e.Position)
            {
                case 0: //Monthly Installment
                    textview_select_installment_header.Visibility = ViewStates.Visible;
                    spinner_select_installment.Visibility = ViewStates.Visible;
                    textview_pay_an_amount_header.Visibility = ViewStates.Invisible;
                    edittext_pay_an_amount.Visibility = ViewStates.Invisible;
                    textview_pay_an_amount_minimum.Visibility = ViewStates.Invisible;
                    textview_new_expiration_date.Visibility = ViewStates.Visible;
                    textview_pay_thru_date_header.Visibility = ViewStates.Invisible;
                    datepicker_pay_thru_date.Visibility = ViewStates.Invisible;
                    textview_pay_thru_date_amount.Visibility = ViewStates.Invisible;
                    // Re-applies the currently selected installment when returning to this mode.
                    // This lets the amount and expiry text catch up with any change made in
                    // another mode. It needs a selected position between 0 and 11.
                    payment_amount = monthly_premium_with_fees[spinner_select_installment.SelectedItemPosition];
                    edittext_pay_an_amount.Text = payment_amount.ToString();
                    // The through-date is derived from the amount relative to now, then formatted
                    // for the policy type.
                    this.pay_thru_date = helperlib.GetPaymentThruDateByPaymentAmount(pi.PendingPaymentDetail, DateTime.Now, payment_amount);
                    textview_new_expiration_date.Text = helperlib.GetNewExpirationDateText(pay_thru_date, pi.d_policytype);
                    break;
                // Only swaps visibility. The typed amount takes effect when the amount box loses
                // focus, not here.
                case 1: //Pay a definite amount
                    textview_select_installment_header.Visibility = ViewStates.Invisible;
                    spinner_select_installment.Visibility = ViewStates.Invisible;
                    textview_pay_an_amount_header.Visibility = ViewStates.Visible;
                    edittext_pay_an_amount.Visibility = ViewStates.Visible;
                    textview_pay_an_amount_minimum.Visibility = ViewStates.Visible;
                    textview_new_expiration_date.Visibility = ViewStates.Visible;
                    textview_pay_thru_date_header.Visibility = ViewStates.Invisible;
                    datepicker_pay_thru_date.Visibility = ViewStates.Invisible;
                    textview_pay_thru_date_amount.Visibility = ViewStates.Invisible;
                    break;
                // Pay-thru-date mode keeps the current payment_amount and pay_thru_date until the
                // date picker fires. The through-date label is hidden.
                case 2: //Pay thru a specific date
                    textview_select_installment_header.Visibility = ViewStates.Invisible;
                    spinner_select_installment.Visibility = ViewStates.Invisible;
                    textview_pay_an_amount_header.Visibility = ViewStates.Invisible;
                    edittext_pay_an_amount.Visibility = ViewStates.Invisible;
                    textview_pay_an_amount_minimum.Visibility = ViewStates.Invisible;
                    textview_new_expiration_date.Visibility = ViewStates.Invisible;
                    textview_pay_thru_date_header.Visibility = ViewStates.Visible;
                    datepicker_pay_thru_date.Visibility = ViewStates.Visible;
                    textview_pay_thru_date_amount.Visibility = ViewStates.Visible;
                    break;
            }
        }

        /// <summary>
        /// Installment choice: position n copies monthly_premium_with_fees[n] into payment_amount,
        /// mirrors it in the amount box, and recomputes the through-date and its expiry text. For
        /// example, position 2 uses the third stored amount.
        /// </summary>
        void spinner_select_installment_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            payment_amount = monthly_premium_with_fees[e.Position];
            edittext_pay_an_amount.Text = payment_amount.ToString();
            pay_thru_date = helperlib.GetPaymentThruDateByPaymentAmount(pi.PendingPaymentDetail, DateTime.Now, payment_amount);
            textview_new_expiration_date.Text = helperlib.GetNewExpirationDateText(pay_thru_date, pi.d_policytype);
        }

        /// <summary>
        /// Each flag setter stores the value and then re-evaluates the review button immediately,
        /// even when the value is unchanged. Setting any flag therefore requires
        /// button_review_payment to already be assigned.
        /// </summary>
        public bool IsValidCVV
        {
            get { return _isvalidcvv; }
            set
            {
                _isvalidcvv = value;
                EnableReviewPayment();
            }
        }

        public bool IsValidPaymentAmount
        {
            get { return _isvalidpaymentamount; }
            set
            {
                _isvalidpaymentamount = value;
                EnableReviewPayment();
            }
        }

        public bool IsValidCreditCardNumber
        {
            get { return _isvalidcreditcardnumber; }
            set
            {
                _isvalidcreditcardnumber = value;
                EnableReviewPayment();
            }
        }

        public bool IsValidCreditCardMonth
        {
            get { return _isvalidcreditcardmonth; }
            set
            {
                _isvalidcreditcardmonth = value;
                EnableReviewPayment();
            }
        }

        public bool IsValidCreditCardYear
        {
            get { return _isvalidcreditcardyear; }
            set
            {
                _isvalidcreditcardyear = value;
                EnableReviewPayment();
            }
        }

        /// <summary>
        /// The four card flags default to false, so the review button stays disabled until each one
        /// is validated.
        /// </summary>
        private bool _isvalidcvv, _isvalidcreditcardnumber, _isvalidcreditcardmonth, _isvalidcreditcardyear;

        private bool _ispaymentoptionsvisible;
        /// <summary>
        /// Shows or hides the whole payment form as a block, with the status message taking the
        /// opposite visibility. When shown, all three mode groups become visible at once until a
        /// pay-mode selection narrows them.
        /// </summary>
        public bool IsPaymentOptionsVisible
        {
            get { return _ispaymentoptionsvisible; }
            set
            {
                _ispaymentoptionsvisible = value;
                if (_ispaymentoptionsvisible)
                {
                    // An exception part-way through is swallowed. Controls already toggled keep
                    // their new state and the rest keep their old one.
                    try
                    {
                        textview_policy_status_message.Visibility = ViewStates.Invisible;
                        spinner_select_pay_my_way.Visibility = ViewStates.Visible;
                        textview_select_installment_header.Visibility = ViewStates.Visible;
                        spinner_select_installment.Visibility = ViewStates.Visible;
                        textview_pay_an_amount_header.Visibility = ViewStates.Visible;
                        edittext_pay_an_amount.Visibility = ViewStates.Visible;
                        textview_pay_an_amount_minimum.Visibility = ViewStates.Visible;
                        textview_new_expiration_date.Visibility = ViewStates.Visible;
                        textview_pay_thru_date_header.Visibility = ViewStates.Visible;
                        datepicker_pay_thru_date.Visibility = ViewStates.Visible;
                        textview_pay_thru_date_amount.Visibility = ViewStates.Visible;
                        textview_cc_number_header.Visibility = ViewStates.Visible;
                        edittext_cc_number.Visibility = ViewStates.Visible;
                        textview_cc_expdate.Visibility = ViewStates.Visible;
                        edittext_cc_exp_month.Visibility = ViewStates.Visible;
                        textview_cc_expdate_slash.Visibility = ViewStates.Visible;
                        edittext_cc_exp_year.Visibility = ViewStates.Visible;
                        textview_cc_seccode.Visibility = ViewStates.Visible;
                        edittext_cc_cvv.Visibility = ViewStates.Visible;
                        textview_cc_message.Visibility = ViewStates.Visible;
                        button_review_payment.Visibility = ViewStates.Visible;
                        // Set visible above and hidden here, so the net effect is hidden. Only
                        // pay-mode position 1 brings the minimum-amount text back.
                        textview_pay_an_amount_minimum.Visibility = ViewStates.Invisible;
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    try
                    {
                        textview_policy_status_message.Visibility = ViewStates.Visible;
                        spinner_select_pay_my_way.Visibility = ViewStates.Invisible;
                        textview_select_installment_header.Visibility = ViewStates.Invisible;
                        spinner_select_installment.Visibility = ViewStates.Invisible;
                        textview_pay_an_amount_header.Visibility = ViewStates.Invisible;
                        edittext_pay_an_amount.Visibility = ViewStates.Invisible;
                        textview_pay_an_amount_minimum.Visibility = ViewStates.Invisible;
                        textview_new_expiration_date.Visibility = ViewStates.Invisible;
                        textview_pay_thru_date_header.Visibility = ViewStates.Invisible;
                        datepicker_pay_thru_date.Visibility = ViewStates.Invisible;
                        textview_pay_thru_date_amount.Visibility = ViewStates.Invisible;
                        textview_cc_number_header.Visibility = ViewStates.Invisible;
                        edittext_cc_number.Visibility = ViewStates.Invisible;
                        textview_cc_expdate.Visibility = ViewStates.Invisible;
                        edittext_cc_exp_month.Visibility = ViewStates.Invisible;
                        textview_cc_expdate_slash.Visibility = ViewStates.Invisible;
                        edittext_cc_exp_year.Visibility = ViewStates.Invisible;
                        textview_cc_seccode.Visibility = ViewStates.Invisible;
                        edittext_cc_cvv.Visibility = ViewStates.Invisible;
                        textview_cc_message.Visibility = ViewStates.Invisible;
                        button_review_payment.Visibility = ViewStates.Invisible;
                        textview_pay_an_amount_minimum.Visibility = ViewStates.Invisible;
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Enables the review button only when all five flags are true, and swaps its background to
        /// match. It returns the same combined value. With the defaults, only the amount flag is
        /// true, so the button starts disabled.
        /// </summary>
        private Boolean EnableReviewPayment()
        {
            Boolean _isenabled = (
                IsValidPaymentAmount &&
                IsValidCreditCardYear &&
                IsValidCreditCardMonth &&
                IsValidCreditCardNumber &&
                IsValidCVV);

            button_review_payment.Enabled = _isenabled;
            if (_isenabled)
            {
                button_review_payment.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.button_white));
            }
            else
            {
                button_review_payment.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.button_white_disabled));
            }

            return _isenabled;
        }

        /// <summary>
        /// Request code 1 is the one used when the error activity is started from OnCreate. If that
        /// activity returns FirstUser, this screen passes the same result, with its own launching
        /// intent, back to its caller and finishes, unwinding the stack.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == 1)
            {
                if (resultCode == Result.FirstUser)
                {
                    SetResult(Result.FirstUser, Intent);
                    Finish();
                }
            }
        }

        /// <summary>
        /// Order matters. The policy must be deserialized before the amount array is filled, and
        /// the array before payment_amount is seeded. The review button is only looked up inside
        /// the try, so the flag setters must not run before that point.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.billpay);

            textview_policy_status_message = FindViewById<TextView>(Resource.Id.billpay_textview_policy_status_message);
            textview_policynumber = FindViewById<TextView>(Resource.Id.selectpolicy_textview_policynumber);
            textview_insured_name = FindViewById<TextView>(Resource.Id.selectpolicy_textview_insured_name);

            // Expects the "policy" extra to hold a serialized Policy. The field's placeholder
            // instance supplies the type and is then replaced.
            pi = (MelneRio.MASH.Policy)helperlib.DeserializeObject(Intent.GetStringExtra("policy"), pi.GetType());

            // Runs outside the try below. If PremiumFullTermWithFees has fewer than twelve
            // entries, the exception escapes OnCreate instead of reaching the error handler.
            for (int i = 0; i < 12; i++)
                monthly_premium_with_fees[i] = pi.PendingPaymentDetail.PremiumFullTermWithFees[i];

            // Defaults to the first installment amount, which keeps pay-mode 0 and the amount box
            // consistent before any selection is made.
            payment_amount = monthly_premium_with_fees[0];
            this.pay_thru_date = helperlib.GetPaymentThruDateByPaymentAmount(pi.PendingPaymentDetail, DateTime.Now, payment_amount);

            spinner_select_pay_my_way = FindViewById<Spinner>(Resource.Id.billpay_spinner_select_pay_my_way);
            textview_select_installment_header = FindViewById<TextView>(Resource.Id.billpay_textview_select_installment_header);
            spinner_select_installment = FindViewById<Spinner>(Resource.Id.billpay_spinner_select_installment);
            textview_pay_an_amount_header = FindViewById<TextView>(Resource.Id.billpay_textview_pay_an_amount_header);
            edittext_pay_an_amount = FindViewById<EditText>(Resource.Id.billpay_edittext_pay_an_amount);
            textview_pay_an_amount_minimum = FindViewById<TextView>(Resource.Id.billpay_textview_pay_an_amount_minimum);
            textview_new_expiration_date = FindViewById<TextView>(Resource.Id.billpay_textview_new_expiration_date);
            textview_cc_message = FindViewById<TextView>(Resource.Id.billpay_textview_cc_message);
            edittext_cc_number = FindViewById<EditText>(Resource.Id.billpay_edittext_cc_number);
            edittext_cc_exp_month = FindViewById<EditText>(Resource.Id.billpay_edittext_cc_exp_month);
            edittext_cc_exp_year = FindViewById<EditText>(Resource.Id.billpay_edittext_cc_exp_year);
            edittext_cc_cvv = FindViewById<EditText>(Resource.Id.billpay_edittext_cc_cvv);
            textview_cc_seccode = FindViewById<TextView>(Resource.Id.billpay_textview_cc_seccode);
            textview_cc_expdate = FindViewById<TextView>(Resource.Id.billpay_textview_cc_expdate);
            textview_cc_number_header = FindViewById<TextView>(Resource.Id.billpay_textview_cc_number_header);
            textview_cc_expdate_slash = FindViewById<TextView>(Resource.Id.billpay_textview_cc_expdate_slash);
            textview_pay_thru_date_header = FindViewById<TextView>(Resource.Id.billpay_textview_pay_thru_date_header);
            datepicker_pay_thru_date = FindViewById<DatePicker>(Resource.Id.billpay_datepicker_pay_thru_date);
            textview_pay_thru_date_amount = FindViewById<TextView>(Resource.Id.billpay_textview_pay_thru_date_amount);

            try
            {
                // The minimum payment is shown as an int; the cast drops any fractional part.
                textview_pay_an_amount_minimum.Text = helperlib.GetMinimumPaymentAmountText((int)pi.PendingPaymentDetail.MinimumPayment);

                edittext_pay_an_amount.Text = payment_amount.ToString();
                // The typed amount is checked only when the box loses focus. It is accepted only
                // if it lies between MinimumPayment and the twelfth full-term amount, inclusive.
                // For example, with a minimum of 50 and a last entry of 600, typing 700 restores
                // the previous amount and typing 200 is accepted.
                edittext_pay_an_amount.FocusChange += delegate
                {
                    if (!edittext_pay_an_amount.IsFocused)
                    {
                        if (edittext_pay_an_amount.Text.Length > 0)
                        {
                            try
                            {
                                // Non-numeric or decimal text such as "12.5", or a number outside
                                // the int range, throws here. The catch then restores the last
                                // good amount.
                                int _tmpenteredamount = Convert.ToInt32(edittext_pay_an_amount.Text);
                                if (_tmpenteredamount < pi.PendingPaymentDetail.MinimumPayment || _tmpenteredamount > pi.PendingPaymentDetail.PremiumFullTermWithFees[11])
                                {
                                    edittext_pay_an_amount.Text = payment_amount.ToString();
                                }
                                else
                                {
                                    payment_amount = _tmpenteredamount;
                                    edittext_pay_an_amount.Text = payment_amount.ToString();
                                }
                            }
                            catch (Exception)
                            {
                                edittext_pay_an_amount.Text = payment_amount.ToString();
                            }
                            // Runs for both accepted and restored amounts, so the expiry text
                            // always matches payment_amount after focus leaves the box.
                            pay_thru_date = helperlib.GetPaymentThruDateByPaymentAmount(pi.PendingPaymentDetail, DateTime.Now, payment_amount);
                            textview_new_expiration_date.Text = helperlib.GetNewExpirationDateText(pay_thru_date, pi.d_policytype);
                        }
                        else
                        {
                            // A cleared box is refilled with the current amount; nothing else is
                            // recomputed.
                            edittext_pay_an_amount.Text = payment_amount.ToString();
                        }
                    }
                };

                // A year of 1 is what a default DateTime carries, so an unset through-date falls
                // back to today. This keeps the picker and expiry text on a real date.
                if (pay_thru_date.Year == 1)
                    pay_thru_date = DateTime.Now;

                textview_new_expiration_date.Text = helperlib.GetNewExpirationDateText(pay_thru_date, pi.d_policytype);



                textview_pay_thru_date_header.Text = helperlib.GetMinimumPayThroughDateHeaderText(pi.PendingPaymentDetail.MinimumPaymentDate);
                textview_pay_thru_date_amount.Text = helperlib.GetPaymentAmountText(payment_amount);

                // Android's DatePicker counts months from zero, so month 3 is passed as 2 here and
                // 1 is added back when reading.
                datepicker_pay_thru_date.Init(
                    pay_thru_date.Year, pay_thru_date.Month - 1, pay_thru_date.Day,
                    new DateChangedListener((picker, year, month, day) =>
                    {
                        // Rebuilds the chosen date from the picker's own fields rather than the
                        // listener arguments, adding 1 back to the zero-based month.
                        DateTime _tmpdate = new DateTime(datepicker_pay_thru_date.Year, datepicker_pay_thru_date.Month + 1, datepicker_pay_thru_date.DayOfMonth);

                        // Choosing a date always marks the amount as valid, because the amount is
                        // derived from the date rather than typed.
                        IsValidPaymentAmount = true;
                        // Dates before the minimum payment date snap to that date, both in the
                        // picker and in the value used below. The same happens at the maximum end.
                        if (_tmpdate < pi.PendingPaymentDetail.MinimumPaymentDate)
                        {
                            datepicker_pay_thru_date.UpdateDate(
                                pi.PendingPaymentDetail.MinimumPaymentDate.Year,
                                pi.PendingPaymentDetail.MinimumPaymentDate.Month - 1,
                                pi.PendingPaymentDetail.MinimumPaymentDate.Day);
                            _tmpdate = pi.PendingPaymentDetail.MinimumPaymentDate;
                        }

                        if (_tmpdate > pi.PendingPaymentDetail.MaximumPaymentDate)
                        {
                            datepicker_pay_thru_date.UpdateDate(
                                pi.PendingPaymentDetail.MaximumPaymentDate.Year,
                                pi.PendingPaymentDetail.MaximumPaymentDate.Month - 1,
                                pi.PendingPaymentDetail.MaximumPaymentDate.Day);
                            _tmpdate = pi.PendingPaymentDetail.MaximumPaymentDate;
                        }

                        // In through-date mode the amount follows the date. The helper's result is
                        // cast to int, dropping any fraction, and both shared values are updated
                        // together.
                        payment_amount = (int)helperlib.GetPaymentAmountBasedOnPayThruDate(pi.PendingPaymentDetail, _tmpdate);
                        pay_thru_date = _tmpdate;
                        textview_pay_thru_date_amount.Text = helperlib.GetPaymentAmountText(payment_amount);

                    })
                );

                edittext_pay_an_amount.TextChanged += delegate
                {
                    return;
                };

                // Month and year are checked together, only once the year has 4 digits and a month
                // is present; until then both count as invalid. The same check runs on leaving
                // either field, so the fields can be filled in either order.
                edittext_cc_exp_month.FocusChange += delegate
                {
                    // Leaving the month field clears both flags first. Any early exit, such as an
                    // empty month or a year that is not four characters, therefore leaves the
                    // review button disabled.
                    if (!edittext_cc_exp_month.IsFocused)
                    {
                        IsValidCreditCardMonth = false;
                        IsValidCreditCardYear = false;
                        if (edittext_cc_exp_month.Text.Length > 0)
                        {
                            if (edittext_cc_exp_year.Text.Length == 4)
                            {
                                try
                                {
                                    // The helper's result is read by two exact keys. A missing key
                                    // or non-numeric text throws, and the catch treats that as
                                    // both fields invalid.
                                    Dictionary<string, Boolean> _cardisvalid = helperlib.ValidateCreditCardExpDate(Convert.ToInt32(edittext_cc_exp_month.Text), Convert.ToInt32(edittext_cc_exp_year.Text));

                                    IsValidCreditCardMonth = _cardisvalid["IsValidCreditCardMonth"];
                                    IsValidCreditCardYear = _cardisvalid["IsValidCreditCardYear"];
                                }
                                catch
                                {
                                    IsValidCreditCardMonth = false;
                                    IsValidCreditCardYear = false;
                                }
                            }
                        }
                    }
                };

                // Mirrors the month handler line for line. A change to the expiry check must be
                // made in both handlers to keep them in step.
                edittext_cc_exp_year.FocusChange += delegate
                {
                    if (!edittext_cc_exp_year.IsFocused)
                    {
                        IsValidCreditCardMonth = false;
                        IsValidCreditCardYear = false;
                        if (edittext_cc_exp_month.Text.Length > 0)
                        {
                            if (edittext_cc_exp_year.Text.Length == 4)
                            {
                                try
                                {
                                    Dictionary<string, Boolean> _cardisvalid = helperlib.ValidateCreditCardExpDate(Convert.ToInt32(edittext_cc_exp_month.Text), Convert.ToInt32(edittext_cc_exp_year.Text));

                                    IsValidCreditCardMonth = _cardisvalid["IsValidCreditCardMonth"];
                                    IsValidCreditCardYear = _cardisvalid["IsValidCreditCardYear"];
                                }
                                catch
                                {
                                    IsValidCreditCardMonth = false;
                                    IsValidCreditCardYear = false;
                                }
                            }
                        }
                    }
                };

                // Unlike the other card fields, CVV is rechecked on every edit. The button can
                // therefore enable as soon as the last digit is typed, without leaving the field.
                edittext_cc_cvv.AfterTextChanged += delegate
                {
                    IsValidCVV = helperlib.ValidateCreditCardCVV(edittext_cc_cvv.Text);
                };


                // Looked up here, and disabled with the matching background, because four of the
                // five flags start false. EnableReviewPayment would reach the same state.
                button_review_payment = FindViewById<Button>(Resource.Id.billpay_button_review_payment);
                button_review_payment.Enabled = false;
                button_review_payment.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.button_white_disabled));

                // Packs the policy, amount, through-date, card number, card type, CVV and expiry
                // into extras for ReviewPayment. The through-date uses the current culture's short
                // date format.
                button_review_payment.Click += delegate
                {
                    Intent intent = new Intent();
                    intent.SetClass(this, typeof(ReviewPayment));
                    intent.AddFlags(ActivityFlags.NewTask);
                    intent.PutExtra("policy", helperlib.SerializeObject(pi));
                    intent.PutExtra("paymentamount", payment_amount);
                    intent.PutExtra("paythrudate", pay_thru_date.ToShortDateString());
                    intent.PutExtra("cardnumber", edittext_cc_number.Text);
                    intent.PutExtra("cardtype", cc_type);
                    intent.PutExtra("cvv", edittext_cc_cvv.Text);
                    // The month is trimmed and left-padded to two digits, then joined with the
                    // year text. Month "3" becomes "03", and with a four-digit year gives a
                    // six-character expiry string.
                    String _tmpmonth = edittext_cc_exp_month.Text.Trim().PadLeft(2, '0');
                    String _tmpexpdate = _tmpmonth + edittext_cc_exp_year.Text;
                    intent.PutExtra("ccexp", _tmpexpdate);
                    StartActivity(intent);
                };

                // A blank number is skipped and keeps the previous message, card type and flag.
                // Otherwise the validator's message is always shown and its card description and
                // validity are stored.
                edittext_cc_number.FocusChange += delegate
                {
                    if (!edittext_cc_number.IsFocused)
                    {
                        if (edittext_cc_number.Text.Trim().Length > 0)
                        {
                            CreditCard.CreditCardValidation ccvalidate = CreditCard.Validate(edittext_cc_number.Text);
                            textview_cc_message.Text = ccvalidate.Message;
                            textview_cc_message.Visibility = ViewStates.Visible;
                            cc_type = ccvalidate.CreditCardDesc;
                            IsValidCreditCardNumber = ccvalidate.ValidCardNumber;
                        }
                    }
                };
                //LET'S CHECK IF ANY PAYMENTS ARE PENDING
                textview_policy_status_message.Text = helperlib.GetPaymentStatusMessage(pi);

                // The helper decides from the policy whether the form is shown at all. The setter
                // then toggles every control in one pass.
                IsPaymentOptionsVisible = helperlib.CanShowPaymentOptions(pi);

                // Only these two statuses get spinner adapters and selection handlers. For any
                // other status the spinners stay empty and unwired.
                switch (pi.d_paymentstatus)
                {
                    case PaymentStatus.InForceOutstandingRenewalOffer:
                        spinner_select_pay_my_way.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(_payment_types_ItemSelected);

                        ArrayAdapter _pay_adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem);
                        foreach (String _paymentitem in helperlib.GetHowToPayItems(pi.d_policytype))
                            _pay_adapter.Add(_paymentitem);

                        _pay_adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                        spinner_select_pay_my_way.Adapter = _pay_adapter;

                        spinner_select_installment.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_select_installment_ItemSelected);
                        ArrayAdapter _installmentadapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem);
                        foreach (String _installmentitem in helperlib.GetInstallmentItemsText(pi))
                            _installmentadapter.Add(_installmentitem);

                        _installmentadapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                        spinner_select_installment.Adapter = _installmentadapter;
                        break;

                    case PaymentStatus.NotInforceExpired:
                        // This condition holds whenever the policy is not on probation, or has
                        // lapsed 10 days or fewer; the third clause adds no case beyond the
                        // second. A policy on probation with 15 days lapsed gets no spinner setup.
                        if (pi.PendingPaymentDetail.DaysLapsed <= 10 || !pi.PendingPaymentDetail.IsOnProbation
                            || (pi.PendingPaymentDetail.DaysLapsed > 31 && !pi.PendingPaymentDetail.IsOnProbation))
                        {
                            spinner_select_pay_my_way.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(_payment_types_ItemSelected);
                            ArrayAdapter _cpay_adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem);
                            foreach (String _cpaymentitem in helperlib.GetHowToPayItems(pi.d_policytype))
                                _cpay_adapter.Add(_cpaymentitem);

                            _cpay_adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                            spinner_select_pay_my_way.Adapter = _cpay_adapter;

                            spinner_select_installment.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_select_installment_ItemSelected);
                            ArrayAdapter _cinstallmentadapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem);
                            foreach (String _cinstallmentitem in helperlib.GetInstallmentItemsText(pi))
                                _cinstallmentadapter.Add(_cinstallmentitem);

                            _cinstallmentadapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                            spinner_select_installment.Adapter = _cinstallmentadapter;
                        }
                        break;

                }

                // Set last inside the try. If any earlier step throws, the policy number and
                // insured name stay unset and the error activity is started instead.
                textview_policynumber.Text = helperlib.GetPolicyNumberText(pi.PolicyNumber);
                textview_insured_name.Text = helperlib.GetPrimaryInsuredText(pi.DisplayValue);

            }
            catch (Exception ex)
            {
                // The handler's intent is started with request code 1, which OnActivityResult
                // checks for a FirstUser result.
                StartActivityForResult(helperlib.ErrorHandler((int)ErrorLevel.Mobile, ex.Message, ex.StackTrace, this, pi.PolicyNumber, 0), 1);
            }
        }

    }

    /// <summary>
    /// Adapts a C# lambda to Android's date-change listener interface. Deriving from
    /// Java.Lang.Object is what lets a managed class implement a Java interface.
    /// </summary>
    class DateChangedListener : Java.Lang.Object,
                                DatePicker.IOnDateChangedListener
    {
        readonly Action<DatePicker, int, int, int> callback;

        public DateChangedListener(Action<DatePicker, int, int, int> callback)
        {
            this.callback = callback;
        }

        /// <summary>
        /// Forwards the picker's arguments unchanged, so monthOfYear is still zero-based when it
        /// reaches the callback.
        /// </summary>
        public void OnDateChanged(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            callback(view, year, monthOfYear, dayOfMonth);
        }
    }


}
