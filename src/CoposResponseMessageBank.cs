/*
 * Reads the reply to a bank request: all base response fields plus an account number.
 */
namespace CalbeVan {
    using System.Collections;
    using System.Web;

    public class CoposResponseMessageBank : CoposResponseMessageBase {

        #region Properties

        private string InternalBankAccountNumber;
        public string BankAccountNumber { get { return InternalBankAccountNumber; } }

        #endregion

        public override void FromNameValuePairs(Hashtable pairs) {

            base.FromNameValuePairs(pairs);

            // The account number comes from the "creditc" key, the same key the credit card
            // response reads as its card number.
            this.RawBankAccountNumber = pairs["creditc"] as string;
        }

        #region Raw properties

        private string RawBankAccountNumber { set { InternalBankAccountNumber = value; } }

        #endregion
    }
}
