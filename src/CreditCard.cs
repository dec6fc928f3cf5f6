/*
 * Sorts a card number into an issuer by pattern and checks it with the Luhn mod 10 checksum. The
 * result is a CreditCardValidation holding type, message, description and an accept flag. Validate
 * strips non-digits into the static _cardNumber, which FindPattern reads as the List.FindIndex
 * predicate. The index found is cast straight to CreditCardTypes, so the pattern list order must
 * match the enum numbering. Both return paths clear _cardNumber before returning.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// Provides methods to validate credit card numbers
/// and determine type of credit card
/// </summary>
public class CreditCard
{

    /// <summary>
    /// Provides optional validation patterns for credit cards.
    /// </summary>
    private static List<string> CreditCardPatterns = new List<string>{
                @"^(4\d{12}|4\d{15})$",           // Visa          
                @"^5[1-5][0-9]{14}$",             // Mastercard
                @"^6(?:011|5[0-9]{2})[0-9]{12}$", // Discover
                @"^3[47][0-9]{13}$"               // Amex
        };

    /// <summary>
    /// A newly built instance has CreditCardType Visa, the enum's zero value, and null strings. For
    /// that reason Validate sets all four properties on every path.
    /// </summary>
    public class CreditCardValidation
    {
        private string _message;
        private CreditCardTypes _creditcardtype;
        private bool _validcardnumber;
        private string _creditcarddesc;

        public string Message { get { return _message; } set { _message = value; } }

        public CreditCardTypes CreditCardType { get { return _creditcardtype; } set { _creditcardtype = value; } }

        public bool ValidCardNumber { get { return _validcardnumber; } set { _validcardnumber = value; } }

        public string CreditCardDesc { get { return _creditcarddesc; } set { _creditcarddesc = value; } }
    }

    public enum CreditCardTypes
    {
        /// <summary>
        /// -1 equals what FindIndex returns when nothing matches, so a failed search casts directly
        /// to Invalid. Values 0 to 3 must follow the order of CreditCardPatterns.
        /// </summary>
        Invalid = -1,
        Visa = 0,
        Mastercard = 1,
        Discover = 2,
        Amex = 3
    };

    /// <summary>
    /// Carries the digits-only number from Validate to FindPattern, because the FindIndex predicate
    /// receives only the pattern string.
    /// </summary>
    private static string _cardNumber;

    /// <summary>
    /// Validates a credit card number.
    /// </summary>
    /// <param name="cardNumber"></param>
    /// <returns>Returns a message and type of credit 
    /// card as determined by validation rules
    /// </returns>
    public static CreditCardValidation Validate(string cardNumber)
    {
        CreditCardValidation ccvalidation = new CreditCardValidation();
        // A null cardNumber makes the Regex.Replace below throw. An empty string, or input with no
        // digits, becomes empty, matches no pattern and returns Invalid.
        CreditCardTypes cardType = CreditCardTypes.Invalid;

        // Strip any non-digits from the card number
        _cardNumber = Regex.Replace(cardNumber, @"[^\d]", string.Empty);

        // Loop through the patterns to determine the card type by pattern
        cardType = (CreditCardTypes)CreditCardPatterns.FindIndex(FindPattern);

        // If the card type is invalid, exit and return
        if (cardType == CreditCardTypes.Invalid)
        {
            // Cleared before the early return so the digits do not stay in the static field.
            _cardNumber = string.Empty;

            ccvalidation.CreditCardType = CreditCardTypes.Invalid;
            ccvalidation.Message = "The card number entered is invalid";
            ccvalidation.ValidCardNumber = false;
            ccvalidation.CreditCardDesc = "INVALID";

            return ccvalidation;
        }

        // Verify the card number by the LUHN mod 10 validation rules
        char[] cardDigitChars = _cardNumber.ToCharArray();
        _cardNumber = string.Empty;
        int cardDigit = 0;
        int luhnValue = 0;
        bool multiplyByTwo = false;

        // Reversing puts the check digit first, so the alternating flag doubles every second digit
        // counting from the right. Example: 4111111111111111 doubles seven 1s and the leading 4,
        // giving 14 + 8, plus eight undoubled 1s, for 30.
        Array.Reverse(cardDigitChars);

        foreach (char cardDigitChar in cardDigitChars)
        {
            // Handles only valid digits 0 thru 9
            cardDigit = Convert.ToInt32(cardDigitChar.ToString());

            if (multiplyByTwo == true)
            {
                cardDigit *= 2;

                // Subtracting 9 equals summing the two digits of the doubled value: 7 doubled is
                // 14, which becomes 5 (1 + 4).
                if (cardDigit > 9)
                {
                    cardDigit -= 9;
                }
            }

            luhnValue += cardDigit;
            multiplyByTwo = !multiplyByTwo;
        }


        // A sum divisible by 10 passes, so the total of 30 above passes and that number is
        // reported as Visa.
        if ((luhnValue % 10) == 0)
        {
            ccvalidation.CreditCardType = cardType;

            switch (cardType)
            {
                // Amex can pass both pattern and checksum and still keep type Amex, but it is
                // rejected with ValidCardNumber false.
                case CreditCardTypes.Amex:
                    ccvalidation.Message = "We do not accept American Express";
                    ccvalidation.CreditCardDesc = "American Express";
                    ccvalidation.ValidCardNumber = false;
                    break;
                case CreditCardTypes.Invalid:
                    ccvalidation.Message = "The card number entered is invalid";
                    ccvalidation.CreditCardDesc = "INVALID";
                    ccvalidation.ValidCardNumber = false;
                    break;
                case CreditCardTypes.Mastercard:
                    ccvalidation.Message = "You are paying with a Mastercard";
                    ccvalidation.CreditCardDesc = "Mastercard";
                    ccvalidation.ValidCardNumber = true;
                    break;
                case CreditCardTypes.Visa:
                    ccvalidation.Message = "You are paying with a Visa";
                    ccvalidation.CreditCardDesc = "Visa";
                    ccvalidation.ValidCardNumber = true;
                    break;
                case CreditCardTypes.Discover:
                    ccvalidation.Message = "You are paying with a Discover";
                    ccvalidation.CreditCardDesc = "Discover";
                    ccvalidation.ValidCardNumber = true;
                    break;
                default:
                    break;
            }
        }
        else
        {
            ccvalidation.CreditCardType = CreditCardTypes.Invalid;
            ccvalidation.Message = "The card number entered is invalid";
            ccvalidation.ValidCardNumber = false;
            ccvalidation.CreditCardDesc = "INVALID";
        }

        return ccvalidation;
    }

    private static bool FindPattern(string value)
    {
        // Patterns are tried in list order and each is anchored with ^ and $, so the whole digit
        // string must match. For example, Visa takes 13 or 16 digits starting with 4.
        if (Regex.IsMatch(_cardNumber, value))
            return true;
        return false;
    }
}
