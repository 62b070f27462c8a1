/*
 * Defines the known Copos result codes as public static readonly instances, each a number,
 * optional annotation flags and an English message. FromResultCode maps a raw number back to one
 * of these instances. It does this by reflection: FindMembers lists the public static fields and
 * FromResultCode_Search reads each one to compare its number. A number with no matching field
 * still yields a usable code, but with no annotations and a null message. Since ResultCodeBase
 * equality is by number, callers can compare either kind of instance against the fields here with
 * == and !=.
 */
using System;
using System.Reflection;

namespace CalbeVan
{
	/// <summary>
	///		Summary description for CoposResultCode.
	/// </summary>
	public class CoposResultCode : ResultCodeBase
	{
		/// <summary>
		/// Code 0 is the only success value; the payment methods in CoposClient treat every other
		/// number as a failure. It carries ForEndUserDisplay, so its message may be shown to the
		/// customer.
		/// </summary>
		public static readonly CoposResultCode TransactionFinishedSuccessfully = new CoposResultCode(0, AnnotationTypeEnum.ForEndUserDisplay, "The transaction was successfully finished.");
		/// <summary>
		/// Two flags are combined here: ForEndUserDisplay (0x001) and Denied (0x004) give an
		/// annotation value of 5.
		/// </summary>
		public static readonly CoposResultCode TransactionFinishedUnsuccessfully = new CoposResultCode(100, AnnotationTypeEnum.ForEndUserDisplay | AnnotationTypeEnum.Denied, "The transaction was unsuccessfully finished.");
		/// <summary>
		/// Constructors without an annotations argument leave the flags at None (0), because the
		/// readonly field keeps its default. Most codes from here on are of that kind.
		/// </summary>
		public static readonly CoposResultCode InvalidRequest = new CoposResultCode(2000, "The request was invalid.");
		public static readonly CoposResultCode IncorrectUrlInRequest = new CoposResultCode(2002, "There was an incorrect URL in the request.");
		public static readonly CoposResultCode RequiredParameterMissing = new CoposResultCode(2004, "A required parameter is missing.");
		public static readonly CoposResultCode InvalidParameter = new CoposResultCode(2006, "An invalid parameter was specified.");
		public static readonly CoposResultCode CommandParameterMissingOrIncorrect = new CoposResultCode(2008, "The command parameter 'command' is missing or is incorrect.");
		public static readonly CoposResultCode OrderIDParameterIncorrect = new CoposResultCode(2010, "The order id parameter 'orderid' is incorrect.");
		public static readonly CoposResultCode TransactionNumberParameterIncorrect = new CoposResultCode(2012, "The transaction number parameter 'trefnum' is incorrect.");
		/// <summary>
		/// The card parameter codes 2014 to 2018 are flagged for end-user display. So are the
		/// card-number checks and expiry at 2040 to 2048, since the customer can correct those
		/// inputs.
		/// </summary>
		public static readonly CoposResultCode CreditCardNumberParameterIncorrect = new CoposResultCode(2014, AnnotationTypeEnum.ForEndUserDisplay, "The credit card number parameter 'creditc' is incorrect.");
		public static readonly CoposResultCode CreditCardExpirationDateParameterIncorrect = new CoposResultCode(2016, AnnotationTypeEnum.ForEndUserDisplay, "The credit card expiration data parameter 'expdat' is incorrect.");
		public static readonly CoposResultCode CreditCardSecurityNumberParameterIncorrect = new CoposResultCode(2018, AnnotationTypeEnum.ForEndUserDisplay, "The credit card security number parameter 'cvcode' is incorrect.");
		public static readonly CoposResultCode CurrencyCodeParameterIncorrect = new CoposResultCode(2020, "The currency code parameter 'currency' is incorrect.");
		public static readonly CoposResultCode AmountParameterIncorrect = new CoposResultCode(2022, "The amount parameter 'amount' is incorrect.");
		public static readonly CoposResultCode ZeroAmountNotAllowed = new CoposResultCode(2024, "An amount of zero ('0') is not allowed.");
		public static readonly CoposResultCode CustRefParameterIncorrect = new CoposResultCode(2026, "The 'custref' parameter is incorrect.");
		public static readonly CoposResultCode SelectionParameterValueIncorrect = new CoposResultCode(2030, "The value for the selection parameter is incorrect.");
		public static readonly CoposResultCode StartOrLengthOfCreditCardNumberIncorrect = new CoposResultCode(2040, AnnotationTypeEnum.ForEndUserDisplay, "The start or the length of the credit card number is incorrect.");
		public static readonly CoposResultCode ChecksumOfCreditCardNumberIncorrect = new CoposResultCode(2042, AnnotationTypeEnum.ForEndUserDisplay, "The checksum of the credit card number is incorrect.");
		public static readonly CoposResultCode CreditCardExpired = new CoposResultCode(2048, AnnotationTypeEnum.ForEndUserDisplay, "The credit card has expired.");
		public static readonly CoposResultCode BatchIDParameterIncorrect = new CoposResultCode(2052, "The 'batchid' parameter is incorrect.");
		public static readonly CoposResultCode TransactionTypeUnknown = new CoposResultCode(2054, "The transaction type is unknown.");
		public static readonly CoposResultCode FileTypeUnknown = new CoposResultCode(2056, "The file type is unknown.");
		public static readonly CoposResultCode NewAccessKeyMustHaveAValue = new CoposResultCode(2058, "The new access key must have a value, access key too short.");
		public static readonly CoposResultCode MerchantIDOrAccessKeyForFormServiceInvalid = new CoposResultCode(2060, "The merchant ID or the access key is invalid for the SSL form service.");
		public static readonly CoposResultCode InputValuesMissingOrIncorrect = new CoposResultCode(2070, "Input values are missing or are incorrect.");
		public static readonly CoposResultCode RequiredFieldsEditing = new CoposResultCode(2072, "Required fields must be edited.");
		public static readonly CoposResultCode ParameterLengthExceeded = new CoposResultCode(2074, "The length of the parameters exceeded the allowed limit.");
		public static readonly CoposResultCode SpecialCharactersNotAllowed = new CoposResultCode(2076, "Special characters are not allowed.");
		public static readonly CoposResultCode OnlyPositiveValuesAllowedForNumericFields = new CoposResultCode(2078, "Only positive values are allowed for numeric fields.");
		public static readonly CoposResultCode DateFormatMustBeYYMMDD = new CoposResultCode(2080, "The date format must be YYMMDD.");
		public static readonly CoposResultCode NumberInputInvalid = new CoposResultCode(2082, "The number input is invalid.");
		public static readonly CoposResultCode ArticleRecordMissing = new CoposResultCode(2084, "The article record is missing.");
		public static readonly CoposResultCode VatAmountIncorrect = new CoposResultCode(2086, "The VAT amount is incorrect.");
		public static readonly CoposResultCode InvoiceAmountIncorrect = new CoposResultCode(2088, "The invoice amount is incorrect.");
		/// <summary>
		/// The bank-input codes 2090 to 2094, and the bank lookups at 2202 and 2204, are flagged
		/// for end-user display in the same way as the card-input codes.
		/// </summary>
		public static readonly CoposResultCode BankNumberParameterIncorrect = new CoposResultCode(2090, AnnotationTypeEnum.ForEndUserDisplay, "The bank number parameter 'bankcode' is incorrect.");
		public static readonly CoposResultCode BankAccountNumberParameterIncorrect = new CoposResultCode(2092, AnnotationTypeEnum.ForEndUserDisplay, "The bank account number parameter 'account' is incorrect.");
		public static readonly CoposResultCode BankAccountOwnerNameParameterIncorrect = new CoposResultCode(2094, AnnotationTypeEnum.ForEndUserDisplay, "The bank account owner name parameter 'cname' is incorrect.");
		public static readonly CoposResultCode BankNumberUnknown = new CoposResultCode(2202, AnnotationTypeEnum.ForEndUserDisplay, "The bank number is unknown.");
		public static readonly CoposResultCode BankAccountNumberDoesNotMatchBankNumber = new CoposResultCode(2204, AnnotationTypeEnum.ForEndUserDisplay, "The bank account number does not match the bank number.");
		/// <summary>
		/// The 2300 range carries file-handling messages. None of these codes has annotations.
		/// </summary>
		public static readonly CoposResultCode FilenameMissingOrIncorrect = new CoposResultCode(2302, "The filename is missing or incorrect.");
		public static readonly CoposResultCode TooManyFiles = new CoposResultCode(2304, "Too many files.");
		public static readonly CoposResultCode FileTooLarge = new CoposResultCode(2306, "The file is too large.");
		public static readonly CoposResultCode FileEmptyOrUnusable = new CoposResultCode(2308, "The file is empty or unusable.");
		public static readonly CoposResultCode FilenameAlreadyUsed = new CoposResultCode(2310, "The filename is already being used.");
		public static readonly CoposResultCode FileCannotBeCreated = new CoposResultCode(2312, "The file cannot be created.");
		public static readonly CoposResultCode FileNotFound = new CoposResultCode(2314, "The file was not found.");
		public static readonly CoposResultCode FileNotRepealable = new CoposResultCode(2316, "The file was not repealable.");
		public static readonly CoposResultCode ResultFileDoesNotExist = new CoposResultCode(2318, "The result file does not exist.");
		public static readonly CoposResultCode SyntaxErrorInInputFile = new CoposResultCode(2320, "There is a syntax error in the input file.");
		public static readonly CoposResultCode ErrorProcessingFiles = new CoposResultCode(2322, "An error occured during processing of the files.");
		/// <summary>
		/// The 4000 range carries account, access and routing messages; 4002 and 4020 share a
		/// message but are separate codes.
		/// </summary>
		public static readonly CoposResultCode AccessDenied = new CoposResultCode(4000, "The access is denied.");
		public static readonly CoposResultCode AccountDisabled = new CoposResultCode(4002, "The account is disabled.");
		public static readonly CoposResultCode AccountAllowsOnlyReadAccess = new CoposResultCode(4004, "The account allows only read access.");
		public static readonly CoposResultCode AccountAllowsOnlyInteractiveAccess = new CoposResultCode(4006, "The account allows only interactive access.");
		public static readonly CoposResultCode CommandLockedForThisAccount = new CoposResultCode(4008, "The command is locked for this account.");
		public static readonly CoposResultCode AccountDisabled2 = new CoposResultCode(4020, "The account is disabled.");
		public static readonly CoposResultCode TestAccountExpired = new CoposResultCode(4022, "The test account has expired.");
		public static readonly CoposResultCode NoTestAccount = new CoposResultCode(4040, "No test account exists, acces to the test shop is disabled.");
		/// <summary>
		/// MustContactBank (0x008) is set on this code and on the currency and routing codes 4062
		/// to 4076, except 4066.
		/// </summary>
		public static readonly CoposResultCode MerchantFormServiceNotEnabled = new CoposResultCode(4050, AnnotationTypeEnum.MustContactBank, "The merchant is not enabled for the SSL form service.");
		public static readonly CoposResultCode CommandForThisCreditCardTypeNotAllowed = new CoposResultCode(4060, "The command is not allowed for this credit card type.");
		public static readonly CoposResultCode CurrencyCodeForThisCreditCardTypeNotAllowed = new CoposResultCode(4062, AnnotationTypeEnum.MustContactBank, "The currency code is not allowed for this credit card type.");
		public static readonly CoposResultCode CurrencyCodeForAnyMerchantCreditCardTypeNotAllowed = new CoposResultCode(4064, AnnotationTypeEnum.MustContactBank, "The currency code is not allowed for any credit card type of this merchant.");
		/// <summary>
		/// This code has no annotation, so it is not flagged MustContactBank like its neighbours.
		/// </summary>
		public static readonly CoposResultCode NationalCurrencyCodesInvalid = new CoposResultCode(4066, "National currency codes are invalid now; use EUR instead.");
		public static readonly CoposResultCode NoRoutingForCreditCardTypeOrPaymentMethod = new CoposResultCode(4070, AnnotationTypeEnum.MustContactBank, "There is no routing for this credit card type or this payment method.");
		public static readonly CoposResultCode NoRoutingForCreditCardType = new CoposResultCode(4072, AnnotationTypeEnum.MustContactBank, "There is no routing for this credit card type.");
		public static readonly CoposResultCode RoutingForThisCreditCardTypeDisabled = new CoposResultCode(4074, AnnotationTypeEnum.MustContactBank, "The routing for this credit card type is disabled.");
		public static readonly CoposResultCode AmountForThisCreditCardTypeOrPaymentMethodTooHigh = new CoposResultCode(4076, AnnotationTypeEnum.MustContactBank, "The amount is too high for this credit card type or payment method.");
		/// <summary>
		/// The 5000 range carries messages about the state of an order or transaction. 5004 and
		/// 5006 share a message, but FromResultCode still tells them apart by number.
		/// </summary>
		public static readonly CoposResultCode CommandForThisTransactionNotAllowed = new CoposResultCode(5000, "The command is not allowed for this transaction.");
		public static readonly CoposResultCode OrderIDAlreadyUsed = new CoposResultCode(5002, "The order ID was already used.");
		public static readonly CoposResultCode NoTransactionForThisOrderID = new CoposResultCode(5004, "There is no transaction for this order ID.");
		public static readonly CoposResultCode NoTransactionForThisOrderID2 = new CoposResultCode(5006, "There is no transaction for this order ID.");
		public static readonly CoposResultCode TransactionForThisCreditCardDenied = new CoposResultCode(5008, "The transaction was denied for this credit card.");
		public static readonly CoposResultCode TooManyTransactionsForThisOrder = new CoposResultCode(5010, "There are too many transactions for this order.");
		public static readonly CoposResultCode TransactionAlreadyBookedOrCanceled = new CoposResultCode(5012, "The transaction was already booked or canceled.");
		public static readonly CoposResultCode CancelNotPossible = new CoposResultCode(5014, "The cancellation is not possible any more.");
		public static readonly CoposResultCode InvalidAmountForBookingOrRefunding = new CoposResultCode(5016, "The amount is invalid for the booking or refunding.");
		public static readonly CoposResultCode SumExceedsAuthorizedAmount = new CoposResultCode(5018, "The sum exceeds the authorized amount.");
		public static readonly CoposResultCode NoOrderForThisOrderID = new CoposResultCode(5030, "There is no order for this order ID.");
		public static readonly CoposResultCode CreditCardNumberInvalidForThisOrder = new CoposResultCode(5032, "The credit card number is invalid for this order.");
		public static readonly CoposResultCode BookingDataIncomplete = new CoposResultCode(5040, "The booking data is incomplete.");
		public static readonly CoposResultCode TransactionForThisCreditCardNotAllowed = new CoposResultCode(6000, "The transaction is not allowed for this credit card.");
		public static readonly CoposResultCode NoVisaPurchasingCreditCard = new CoposResultCode(6002, "No VISA purchasing credit card.");
		public static readonly CoposResultCode RefundForThisCreditCardDenied = new CoposResultCode(6004, "The refund was denied for this credit card.");
		/// <summary>
		/// 8000, 9900 and 9902 share the same message and no annotations, so only ResultCode
		/// distinguishes them.
		/// </summary>
		public static readonly CoposResultCode InternalError = new CoposResultCode(8000, "An internal error has occured.");
		/// <summary>
		/// Retryable (0x002) marks this code and the other connection, timeout and availability
		/// codes in the 8000 and 9000 ranges. Codes without it, such as 8000 or 8010, are not
		/// flagged Retryable.
		/// </summary>
		public static readonly CoposResultCode NoConnectionToAuthorizer = new CoposResultCode(8001, AnnotationTypeEnum.Retryable, "No connection to the authorizer.");
		public static readonly CoposResultCode NoReplyFromAuthorizer = new CoposResultCode(8003, AnnotationTypeEnum.Retryable, "No reply from authorizer.");
		public static readonly CoposResultCode TerminalAtAuthorizerUnknown = new CoposResultCode(8004, "The terminal is unknown at the authorizer.");
		public static readonly CoposResultCode Timeout = new CoposResultCode(8005, AnnotationTypeEnum.Retryable, "A timeout has occured.");
		public static readonly CoposResultCode TransactionInvalidDiagnosisSuccessful = new CoposResultCode(8007, AnnotationTypeEnum.Retryable, "The transaction is invalid, the connection is down, a network diagnosis succeeded.");
		public static readonly CoposResultCode TransactionInvalidDiagnosisFailed = new CoposResultCode(8009, AnnotationTypeEnum.Retryable, "The transaction is invalid, the connection is down, a network diagnosis failed.");
		public static readonly CoposResultCode SystemError = new CoposResultCode(8010, "A system error occured.");
		public static readonly CoposResultCode ProcessingByAuthorizingSystemCurrentlyNotPossible = new CoposResultCode(8011, AnnotationTypeEnum.Retryable, "The processing by the authorizing system is currently not possible.");
		public static readonly CoposResultCode ReplyFromAuthorizingSystemErroneous = new CoposResultCode(8012, "The reply from the authorizing system is errorneous.");
		public static readonly CoposResultCode ReplyFromAuthorizingSystemErrorneousNoProcessing = new CoposResultCode(8014, "The reply from the authorizing system is errorneous, no processing occured.");
		public static readonly CoposResultCode ReplyFromAuthorizingSystemErroneous2 = new CoposResultCode(8016, "The reply from the authorizing system is errorneous.");
		public static readonly CoposResultCode ReplyFromAuthorizingSystemErroneous3 = new CoposResultCode(8030, "The reply from the authorizing system is errorneous.");
		public static readonly CoposResultCode NoConnectionToAuthorizingSystem = new CoposResultCode(8031, AnnotationTypeEnum.Retryable, "No connection to the authorizing system");
		public static readonly CoposResultCode TimeoutAuthorizingSystem = new CoposResultCode(8033, AnnotationTypeEnum.Retryable, "Timeout while commumicating with the authorizing system.");
		public static readonly CoposResultCode NoFreeTerminalForThisMerchant = new CoposResultCode(9001, AnnotationTypeEnum.Retryable, "There is no free terminal for this merchant.");
		public static readonly CoposResultCode InternalError2 = new CoposResultCode(9900, "An internal error has occured.");
		public static readonly CoposResultCode SystemTemporarilyNotAvailable = new CoposResultCode(9901, AnnotationTypeEnum.Retryable, "The system is temporarily not available.");
		public static readonly CoposResultCode InternalError3 = new CoposResultCode(9902, "An internal error has occured.");
		/// <summary>
		/// This timeout is Retryable like the others, though its message asks for the transaction
		/// result to be checked interactively.
		/// </summary>
		public static readonly CoposResultCode TimeoutCheckResultInteractively = new CoposResultCode(9903, AnnotationTypeEnum.Retryable, "A timeout has occured, please check the transaction result interactively.");
		/// <summary>
		/// This code has no annotations, so it is not flagged Retryable even though its message
		/// asks the caller to query again later.
		/// </summary>
		public static readonly CoposResultCode CurrentlyInProcessing = new CoposResultCode(9909, "Currently in processing stage, please wait and re-query the result later.");

		/// <summary></summary>
		public CoposResultCode(int resultcode)
			: base(resultcode)
		{ }

		/// <summary></summary>
		public CoposResultCode(int resultcode, AnnotationTypeEnum annotations)
			: base(resultcode, annotations)
		{ }

		/// <summary></summary>
		public CoposResultCode(int resultcode, string message)
			: base(resultcode, message)
		{ }

		/// <summary></summary>
		public CoposResultCode(int resultcode, AnnotationTypeEnum annotations, string message)
			: base(resultcode, annotations, message)
		{ }

		/// <summary></summary>
		static public ResultCodeBase FromResultCode(int resultcode)
		{
			// FindMembers calls FromResultCode_Search once for each public static field of this
			// type and passes the boxed number as the filter criteria. The fields are not sorted;
			// the filter simply reads every one of them.
			MemberInfo[] members = typeof(CoposResultCode).FindMembers(MemberTypes.Field, BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField, new MemberFilter(FromResultCode_Search), resultcode);
			// An unlisted number, such as 1234, gives a new instance with that number, no
			// annotations and a null message, rather than null. That instance still compares equal
			// by number to any field with the same value.
			if (members.Length <= 0)
				return new CoposResultCode(resultcode);
			// The matching field is read a second time by name to return its instance. No two
			// fields here share a number, so at most one member can match.
			return typeof(CoposResultCode).InvokeMember(members[0].Name, BindingFlags.GetField, null, null, new object[]{}) as ResultCodeBase;
		}

		/// <summary></summary>
		protected static bool FromResultCode_Search(MemberInfo memberInfo, object search)
		{
			// ReflectedType is the type FindMembers was called on, so this check holds for each
			// field the call above lists.
			if (memberInfo.ReflectedType == typeof(CoposResultCode))
			{
				// InvokeMember with GetField and a null target reads the static field's current
				// value. Each field is declared as CoposResultCode, so the cast to ResultCodeBase
				// succeeds.
				ResultCodeBase code = (ResultCodeBase)typeof(CoposResultCode).InvokeMember(memberInfo.Name, BindingFlags.GetField, null, null, new object[]{});
				// The criteria comes in boxed as object, so it is converted back to int before the
				// comparison.
				int resultcode = Convert.ToInt32(search);
				// This compares plain int values, not instances. For example, a search for 4022
				// matches only TestAccountExpired.
				return code.ResultCode == resultcode;
			}
			// No member is accepted unless its reflected type is this class.
			return false;
		}
	}
}
