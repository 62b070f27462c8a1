namespace CalbeVan {

    using System;
    using System.Collections;
    using System.Globalization;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Common request fields; ToNameValuePairs validates all of them and then converts them to the
    /// gateway's field names.
    /// </summary>
    public class CoposRequestMessageBase {

        private string InternalOrderID;
        private Iso4277CurrencyCodeEnum InternalCurrencyCode;
        private decimal InternalAmount;
        private CommandEnum InternalCommand;
        private string InternalTransactionNumber;

        #region Properties

        public string OrderID {
            get {
                return InternalOrderID;
            }
            // Null, as on validating a request whose order ID was never set, throws. The stored
            // value is the trimmed one, and the length limit applies after trimming.
            set {
                // Special check on order ID since the Copos system can be rather special:
                //
                // 'For transactions submitted through ePayment. the field can contain any
                // character from a Roman alphanumeric character set (such as a-z, A-Z and
                // 0-9). Special punctuation characters - for example ".<>+* into the field.
                // In addition, UTF-8 characters may be used.} Maximum length for this field
                // is 27 (27 UTF-* 2 byte long) characters. This is limit imposed by the external
                // dependency.'

                if (value == null) {
                    throw new ArgumentException("The order ID must be set.", "OrderID");
                }
                string trimmedOrderID = value.Trim(); // We don't want whitespace. And certainly not in the ends.
                
                // Only letters, digits, '.', '_' and '-' are accepted, which is stricter than the
                // quoted rule.
                Match invalidCharactersMatch = Regex.Match(trimmedOrderID, @"[^a-zA-Z0-9\._\-]"); 
                if (invalidCharactersMatch != null && invalidCharactersMatch.Success) {
                    throw new ArgumentException(string.Format("The order ID '{0}' contains invalid characters. Only the following characters are allowed: \"a-zA-Z0-9._-\".", value), "OrderID");
                }
                if (trimmedOrderID.Length > 27) {
                    throw new ArgumentException(string.Format("The order ID '{0}' must be 27 characters or less.", value), "OrderID");
                }
                InternalOrderID = trimmedOrderID;
            }
        }

        public virtual Iso4277CurrencyCodeEnum CurrencyCode {
            get {
                return InternalCurrencyCode;
            }
            set {
                // No need for input checking as it's a non-settable enum. 
                InternalCurrencyCode = value;
            }
        }

        /// <summary>
        /// Reading RawAmount after the assignment checks the new amount; an oversized one throws
        /// here, and again on validation if it is not replaced.
        /// </summary>
        public decimal Amount {
            get {
                return InternalAmount;
            }
            set {
                InternalAmount = value;
                string rawAmount = this.RawAmount; // Check input.
            }
        }

        public CommandEnum Command {
            get { return InternalCommand; }
            set {
                // Unknown is the enum default, so a request whose command was never set fails
                // validation.
                if (value == CommandEnum.Unknown) {
                    throw new ArgumentException(string.Format("Invalid command '{0}'.", value), "Command");
                }
                InternalCommand = value;
            }
        }

        public string TransactionNumber {
            get {
                return InternalTransactionNumber;
            }
            set {
                if (value == null || value.Trim().Length <= 0) {
                    InternalTransactionNumber = null;
                    return;
                }

                // Special check on transaction number since the Copos system can be rather special:
                //
                // 'Maximum length for this field is 30 characters. The field will only accept Roman
                // characters 0-9, A-Z and . (periods).'
                // 
                // See the manual for details.
                string trimmedTransactionNumber = value.Trim();
                if (trimmedTransactionNumber.Length > 30) {
                    throw new ArgumentException(string.Format("The transaction number '{0}' must be 30 characters or less.", value), "TransactionNumber");
                }

                InternalTransactionNumber = trimmedTransactionNumber;
            }
        }

        /// <summary>
        /// Unknown must stay at zero, because validation relies on the unset default being
        /// rejected.
        /// </summary>
        public enum CommandEnum {
            Unknown = 0,
            Authorization,
            PreAuthorization,
            Refund,
            Capture,
            Return,
            Reversal,
            TransactionResult
        }

        /// <summary>
        /// The parameters required by all dialects of the Copos user API.
        /// </summary>
        public virtual Hashtable ToNameValuePairs() {

            // Check validity by calculating any values that must be calculated but not returned
            // before this method returns.
            CheckValidity();

            Hashtable returnValue = new Hashtable();

            returnValue["orderid"] = RawOrderID;
            returnValue["currency"] = RawCurrencyCode;
            returnValue["amount"] = RawAmount;
            returnValue["command"] = RawCommand;
            // A null transaction number is dropped later when the body is built.
            returnValue["trefnum"] = RawTransactionNumber;

            return returnValue;
        }

        /// <summary>
        /// Check that all properties of this object are valid. This is called before any conversions take place, so NEVER return anything!
        /// </summary>
        protected virtual void CheckValidity() {
            // Just fetch the values.
            this.OrderID = this.OrderID;
            this.CurrencyCode = this.CurrencyCode;
            this.Amount = this.Amount;
            this.Command = this.Command;
            this.TransactionNumber = this.TransactionNumber;
        }

        #endregion

        #region Raw properties

        private string RawOrderID {
            get {
                return InternalOrderID.Trim();
            }
        }

        private string RawCurrencyCode {
            get {
                return InternalCurrencyCode.ToString();
            }
        }

        private string RawAmount {
            get {
                // The cast truncates toward zero, so 12.345 becomes 1234.
                long rawAmount = (long)(this.InternalAmount * 100);
                string rawAmountAsString = rawAmount.ToString(CultureInfo.InvariantCulture);
                // The limit counts the minus sign of a negative amount as a digit.
                if (rawAmountAsString.Length > 12) {
                    throw new ArgumentException(string.Format("The amount '{0}' must be 12 characters including the decimals but currently is {1}.", this.InternalAmount, rawAmountAsString.Length), "Amount");
                }
                return rawAmountAsString;
            }
        }

        private string RawCommand {
            get {
                switch (InternalCommand) {
                    case CommandEnum.Authorization:
                        return "authorization";
                    case CommandEnum.PreAuthorization:
                        return "preauthorization";
                    case CommandEnum.Refund:
                        return "refund";
                    case CommandEnum.Capture:
                        return "capture";
                    case CommandEnum.Return:
                        return "return";
                    case CommandEnum.Reversal:
                        return "reversal";
                    case CommandEnum.TransactionResult:
                        return "txnresult";
                    default:
                        throw new ArgumentException(string.Format("The command '{0}' is unknown or invalid.", InternalCommand), "Command");
                }
            }
        }

        private string RawTransactionNumber {
            get {
                return InternalTransactionNumber;
            }
        }

        #endregion
    }
}
