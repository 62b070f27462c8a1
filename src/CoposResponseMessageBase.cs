/*
 * Holds the fields of a Copos reply, read-only to callers and filled by FromNameValuePairs from
 * the Hashtable that the client parsed out of the server response. Each public property is backed
 * by a private field. That field is set through a write-only Raw setter, which turns the wire
 * string into a typed value and maps a missing or blank key to a default. Subclasses call the base
 * FromNameValuePairs first and then read their own keys from the same table.
 */
namespace CalbeVan {

    using System;
    using System.Collections;
    using System.Globalization;
    using System.Web;

    public class CoposResponseMessageBase {

        private string InternalAuthorizerID;
        private decimal InternalAmount;
        private string InternalAuthroizerPartnerNumber;
        private Iso4277CurrencyCodeEnum InternalCurrencyCode;
        private string InternalMerchantName;
        private string InternalMerchantStreet;
        private string InternalMerchantTerminalID;
        private string InternalMerchantCity;
        private string InternalOrderID;
        private string InternalAuthorizerProcessingCode;
        private string InternalAuthorizerPosConditionCode;
        private string InternalAuthorizerPosEntryMode;
        private CoposResultCode InternalCoposResultCode;
        private CreditCardProcessorResultCode InternalCreditCardProcessorResultCode;
        private string InternalAuthorizerTransactionNumber;
        private string InternalResultMessage;
        private DateTime InternalTimestamp;
        private string InternalTransactionNumber;
        private string InternalTransactionType;

        /// <summary>
        /// Values change only through FromNameValuePairs, which overwrites them if called again.
        /// </summary>
        public string AuthorizerID { get { return InternalAuthorizerID; } }
        public decimal Amount { get { return InternalAmount; } }
        public string AuthroizerPartnerNumber { get { return InternalAuthroizerPartnerNumber; } }
        public Iso4277CurrencyCodeEnum CurrencyCode { get { return InternalCurrencyCode; } }
        public string MerchantName { get { return InternalMerchantName; } }
        public string MerchantStreet { get { return InternalMerchantStreet; } }
        public string MerchantTerminalID { get { return InternalMerchantTerminalID; } }
        public string MerchantCity { get { return InternalMerchantCity; } }
        public string OrderID { get { return InternalOrderID; } }
        public string AuthorizerProcessingCode { get { return InternalAuthorizerProcessingCode; } }
        public string AuthorizerPosConditionCode { get { return InternalAuthorizerPosConditionCode; } }
        public string AuthorizerPosEntryMode { get { return InternalAuthorizerPosEntryMode; } }
        public CoposResultCode CoposResultCode { get { return InternalCoposResultCode; } }
        public CreditCardProcessorResultCode CreditCardProcessorResultCode { get { return InternalCreditCardProcessorResultCode; } }
        public string AuthorizerTransactionNumber { get { return InternalAuthorizerTransactionNumber; } }
        public string ResultMessage { get { return InternalResultMessage; } }
        public DateTime Timestamp { get { return InternalTimestamp; } }
        public string TransactionNumber { get { return InternalTransactionNumber; } }
        public string TransactionType { get { return InternalTransactionType; } }

        /// <summary>
        /// A missing key reads as null through the Hashtable indexer, and the as cast also yields
        /// null for a non-string value. Each Raw setter then chooses the default. The first setter
        /// that throws stops the fill, leaving later fields as they were.
        /// </summary>
        public virtual void FromNameValuePairs(Hashtable pairs) {

            this.RawAuthorizerID = pairs["aid"] as string;
            this.RawAmount = pairs["amount"] as string;
            this.RawAuthroizerPartnerNumber = pairs["cai"] as string;
            this.RawCurrencyCode = pairs["currency"] as string;
            this.RawMerchantName = pairs["merch_name"] as string;
            this.RawMerchantStreet = pairs["merch_street"] as string;
            this.RawMerchantTerminalID = pairs["merch_tid"] as string;
            this.RawMerchantCity = pairs["merch_town"] as string;
            this.RawOrderID = pairs["orderid"] as string;
            this.RawAuthorizerProcessingCode = pairs["pcode"] as string;
            this.RawAuthorizerPosConditionCode = pairs["poscc"] as string;
            this.RawAuthorizerPosEntryMode = pairs["posem"] as string;
            this.RawCoposResultCode = pairs["posherr"] as string;
            this.RawCreditCardProcessorResultCode = pairs["rc"] as string;
            this.RawAuthorizerTransactionNumber = pairs["retrefnr"] as string;
            this.RawResultMessage = pairs["rmsg"] as string;
            this.RawTimestamp = pairs["timestamp"] as string;
            this.RawTransactionNumber = pairs["trefnum"] as string;
            this.RawTransactionType = pairs["txntype"] as string;
        }

        #region Raw properties

        private string RawAuthorizerID { set { InternalAuthorizerID = value; } }

        /// <summary>
        /// The server sends hundredths: "1050" becomes 10.50. Blank gives 0; a non-numeric string
        /// throws FormatException from Convert.ToDecimal.
        /// </summary>
        private string RawAmount {
            set {
                if (value == null || value.Trim().Length <= 0) {
                    InternalAmount = 0;
                    return;
                }
                InternalAmount = Convert.ToDecimal(value, CultureInfo.InvariantCulture) / 100;
            }
        }

        private string RawAuthroizerPartnerNumber { set { InternalAuthroizerPartnerNumber = value; } }

        /// <summary>
        /// Matches the enum member name case-insensitively, the same text the request sends as
        /// currency. Blank gives Unknown, and an unmatched code throws ArgumentException.
        /// </summary>
        private string RawCurrencyCode {
            set {
                if (value == null || value.Trim().Length <= 0) {
                    InternalCurrencyCode = Iso4277CurrencyCodeEnum.Unknown;
                    return;
                }
                Array values = Enum.GetValues(typeof(Iso4277CurrencyCodeEnum));
                foreach (Iso4277CurrencyCodeEnum code in values) {
                    if (value.ToUpper() == code.ToString().ToUpper()) {
                        InternalCurrencyCode = code;
                        return;
                    }
                }
                throw new ArgumentException(string.Format("Invalid currency code '{0}'.", value));
            }
        }

        private string RawMerchantName { set { InternalMerchantName = value; } }

        private string RawMerchantStreet { set { InternalMerchantStreet = value; } }

        private string RawMerchantTerminalID { set { InternalMerchantTerminalID = value; } }

        private string RawMerchantCity { set { InternalMerchantCity = value; } }

        private string RawOrderID { set { InternalOrderID = value; } }

        private string RawAuthorizerProcessingCode { set { InternalAuthorizerProcessingCode = value; } }

        private string RawAuthorizerPosConditionCode { set { InternalAuthorizerPosConditionCode = value; } }

        private string RawAuthorizerPosEntryMode { set { InternalAuthorizerPosEntryMode = value; } }

        /// <summary>
        /// Blank gives a CoposResultCode built with -1. Otherwise the value must parse as an int,
        /// and the as cast yields null if FromResultCode returns something that is not a
        /// CoposResultCode.
        /// </summary>
        private string RawCoposResultCode {
            set {
                if (value == null || value.Trim().Length <= 0) {
                    InternalCoposResultCode = new CoposResultCode(-1);
                    return;
                }
                InternalCoposResultCode = CoposResultCode.FromResultCode(Convert.ToInt32(value)) as CoposResultCode;
            }
        }

        /// <summary>
        /// A missing or blank rc is taken as SuccessfullyFinished. A present one must parse as an
        /// int and goes through FromResultCode with the same as cast.
        /// </summary>
        private string RawCreditCardProcessorResultCode {
            set {
                if (value == null || value.Trim().Length <= 0) {
                    InternalCreditCardProcessorResultCode = CreditCardProcessorResultCode.SuccessfullyFinished;
                    return;
                }
                InternalCreditCardProcessorResultCode = CreditCardProcessorResultCode.FromResultCode(Convert.ToInt32(value)) as CreditCardProcessorResultCode;
            }
        }

        private string RawAuthorizerTransactionNumber { set { InternalAuthorizerTransactionNumber = value; } }

        /// <summary>
        /// Decodes the URL-encoded text ('+' becomes a space) and ends it with exactly one period:
        /// "Card+declined.." and "Card declined" both become "Card declined.".
        /// </summary>
        private string RawResultMessage {
            set {
                if (value == null || value.Trim().Length <= 0) {
                    InternalResultMessage = null;
                    return;
                }
                InternalResultMessage = HttpUtility.UrlDecode(value).TrimEnd('.') + ".";
            }
        }

        /// <summary>
        /// Reads fixed positions: the year from characters 0-3, then month, day, hour, minute and
        /// second at two digits each. A value under 14 characters throws from Substring, extra
        /// characters are ignored, and out-of-range parts throw from the DateTime constructor.
        /// Blank gives DateTime.MinValue.
        /// </summary>
        private string RawTimestamp {
            set {
                if (value == null || value.Trim().Length <= 0) {
                    InternalTimestamp = DateTime.MinValue;
                    return;
                }
                // Se the manual!
                // 'timestamp' : Timestamp of the transactiom in the format YYYYmmddHHMMss
                InternalTimestamp = new DateTime(
                    Convert.ToInt32(value.Substring(0, 4)),
                    Convert.ToInt32(value.Substring(4, 2)),
                    Convert.ToInt32(value.Substring(6, 2)),
                    Convert.ToInt32(value.Substring(8, 2)),
                    Convert.ToInt32(value.Substring(10, 2)),
                    Convert.ToInt32(value.Substring(12, 2))
                    );
            }
        }

        private string RawTransactionNumber { set { InternalTransactionNumber = value; } }

        private string RawTransactionType { set { InternalTransactionType = value; } }

        #endregion
    }
}
