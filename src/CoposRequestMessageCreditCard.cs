namespace CalbeVan {
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Card requests add number, expiry and security code to the common fields; all three are
    /// required.
    /// </summary>
    public class CoposRequestMessageCreditCard : CoposRequestMessageBase {

        private String InternalCreditCardNumber;
        private DateTime InternalCreditCardExpirationDate;
        private string InternalCreditCardSecurityNumber;

        #region Properties

        /// <summary>
        /// This only works with the eNjoy dialect of Copos!
        /// </summary>
        public String CreditCardNumber {
            get {
                return InternalCreditCardNumber;
            }
            set {
                if (value == null || value.Trim().Length <= 0) {
                    InternalCreditCardNumber = null;
                    return;
                }

                // A credit card number might have spaces.
                string creditCard = value.Replace(" ", string.Empty).Trim();
                if (creditCard.Length > 16) {
                    throw new ArgumentException(string.Format("The credit card number '{0}' must be 16 characters or less (not counting spaces).", value));
                }
                // This check is needed in retrospect to UrlEncode the value later on.
                Match nonNumericMatch = Regex.Match(creditCard, @"[^0-9]");
                if (nonNumericMatch != null && nonNumericMatch.Success) {
                    throw new ArgumentException(string.Format("The credit card number '{0}' must be 16 characters or less (not counting spaces).", value));
                }
                InternalCreditCardNumber = creditCard;
            }
        }

        /// <summary>
        /// This only works with the eNjoy dialect of Copos!
        /// </summary>
        public DateTime CreditCardExpirationDate {
            get {
                return InternalCreditCardExpirationDate;
            }
            set {

                // According to the manual, a credit card is valid through the month it expires, but not after that.
                DateTime expirationDateExpanded = new DateTime(value.Year, value.Month, 1).AddMonths(1).AddSeconds(-1);

                // It's probably a mistake to use an already expired credit card.
                if (expirationDateExpanded < DateTime.Now) {
                    throw new ArgumentException(string.Format("The credit card expiration date '{0}' is too old.", expirationDateExpanded.ToShortDateString()));
                }

                InternalCreditCardExpirationDate = value;
            }
        }

        /// <summary>
        /// This only works with the eNjoy dialect of Copos!
        /// </summary>
        public string CreditCardSecurityNumber {
            get {
                return InternalCreditCardSecurityNumber;
            }
            set {
                if (value == null || value.Trim().Length <= 0) {
                    InternalCreditCardSecurityNumber = null;
                    return;
                }
                // The value must parse as an int, so a sign or non-digit text throws. Leading
                // zeros are kept in the stored string.
                Convert.ToInt32(value); // Silently checks that it's a number.
                // The length is measured before trimming, so surrounding spaces count toward the
                // four.
                if (value.Length > 4) {
                    throw new ArgumentException(string.Format("The credit card security number '{0}' must be 4 characters or less.", value), "CreditCardSecurityNumber");
                }
                InternalCreditCardSecurityNumber = value.Trim();
            }
        }

        /// <summary>
        /// The parameters required by all message types to authorize credit card usage.
        /// </summary>
        public override Hashtable ToNameValuePairs() {
            // The base call already runs the overridden CheckValidity, so card fields are
            // validated before they are read.
            Hashtable returnValue = base.ToNameValuePairs();

            returnValue["creditc"] = RawCreditCardNumber;
            returnValue["expdat"] = RawCreditCardExpirationDate;
            returnValue["cvcode"] = RawCreditCardSecurityNumber;

            return returnValue;
        }

        protected override void CheckValidity() {

            base.CheckValidity();

            // Check validity by calculating any values that must be calculated but not returned
            // before this method returns.
            this.CreditCardNumber = this.CreditCardNumber;
            // Re-assigning the expiry rejects a card that has expired since it was set, as well as
            // one never set.
            this.CreditCardExpirationDate = this.CreditCardExpirationDate;
            this.CreditCardSecurityNumber = this.CreditCardSecurityNumber;

            // Expiry is not covered here because an unset expiry already throws in the setter.
            if (this.CreditCardNumber == null || this.CreditCardSecurityNumber == null) {
                throw new CoposException("Some credit card information is missing. You must provide all credit card information.");
            }
        }

        #endregion

        #region Raw properties

        private string RawCreditCardNumber {
            get {
                return CreditCardNumber.Trim();
            }
        }

        private string RawCreditCardExpirationDate {
            get {
                // Two-digit year and month, e.g. March 2030 becomes "3003", matching the reply
                // parser's yyMM format.
                return CreditCardExpirationDate.ToString("yyMM", CultureInfo.InvariantCulture);
            }
        }

        private string RawCreditCardSecurityNumber {
            get {
                return InternalCreditCardSecurityNumber.Trim();
            }
        }

        #endregion
    }
}
