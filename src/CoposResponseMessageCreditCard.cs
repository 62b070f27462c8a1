/*
 * Reads the reply to a credit card request: the base fields plus card number, expiry and card type
 * name. Each is stored as sent except the expiry, which is parsed.
 */
namespace CalbeVan {
    using System;
    using System.Collections;
    using System.Web;

    public class CoposResponseMessageCreditCard : CoposResponseMessageBase {

        public string CreditCardNumber { get; private set; }
        public DateTime CreditCardExpirationDate { get; private set; }
        public string CreditCardTypeName { get; private set; }

        public override void FromNameValuePairs(Hashtable pairs) {

            base.FromNameValuePairs(pairs);

            this.RawCreditCardNumber = pairs["creditc"] as string;
            this.RawCreditCardExpirationDate = pairs["expdat"] as string;
            this.RawCreditCardTypeName = pairs["txn_card"] as string;
        }

        #region Raw properties

        private string RawCreditCardNumber { set { CreditCardNumber = value; } }

        /// <summary>
        /// Expects yyMM: the first two digits plus 2000 give the year, the next two the month, on
        /// day 1. Only null maps to MinValue; an empty or short string throws from Substring.
        /// </summary>
        private string RawCreditCardExpirationDate {
            set {
                if (value == null) {
                    CreditCardExpirationDate = DateTime.MinValue;
                    return;
                }
                // The input is yyMM, so the year have to be adjusted.
                CreditCardExpirationDate = new DateTime(year: 2000 + Convert.ToInt32(value.Substring(0, 2)), month: Convert.ToInt32(value.Substring(2, 2)), day: 1);
            }
        }

        private string RawCreditCardTypeName { set { CreditCardTypeName = value; } }

        #endregion
    }
}
