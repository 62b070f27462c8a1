/*
 * Holds the result codes of the card processor as public static readonly instances, each with a
 * number, optional annotation flags and an English message. FromResultCode turns a raw number back
 * into the matching instance. It asks FindMembers for the public static fields and uses
 * FromResultCode_Search to read each field's code and compare it with the number. A number with no
 * matching field gives a new instance with that number, no annotations and a null message. Because
 * ResultCodeBase equality is by number, such an instance still compares equal to a listed field
 * that has the same value.
 */
using System;
using System.Reflection;

namespace CalbeVan
{
	/// <summary>
	///		Summary description for CreditCardProcessorResultCode.
	/// </summary>
	public class CreditCardProcessorResultCode : ResultCodeBase
	{
		/// <summary>
		/// C# has no octal literals, so the leading zeros have no effect: 012 is twelve and 098 is
		/// ninety-eight. FromResultCode therefore matches the plain decimal numbers 0 to 99.
		/// </summary>
		public static readonly CreditCardProcessorResultCode SuccessfullyFinished = new CreditCardProcessorResultCode(000, AnnotationTypeEnum.ForEndUserDisplay, "Approved or successfully finished.");
		public static readonly CreditCardProcessorResultCode CallAuthorizationService = new CreditCardProcessorResultCode(002, "Call authorizing service.");
		/// <summary>
		/// ConfigurationsDoNotMatch (0x010) is set only here and on 058.
		/// </summary>
		public static readonly CreditCardProcessorResultCode VUNumberUnknown = new CreditCardProcessorResultCode(003, AnnotationTypeEnum.ConfigurationsDoNotMatch, "The VU number is unknown.");
		public static readonly CreditCardProcessorResultCode CreditCardNotAllowed = new CreditCardProcessorResultCode(004, "The credit card is not allowed.");
		public static readonly CreditCardProcessorResultCode AuthorizationDenied = new CreditCardProcessorResultCode(005, AnnotationTypeEnum.ForEndUserDisplay, "The authoriziation was denied.");
		/// <summary>
		/// 006, 009 and 098 are Retryable alone. The system errors 030, 081, 097 and 099 share this
		/// message but carry no flags.
		/// </summary>
		public static readonly CreditCardProcessorResultCode SystemError = new CreditCardProcessorResultCode(006, AnnotationTypeEnum.Retryable, "A system error has occured.");
		public static readonly CreditCardProcessorResultCode PleaseWait = new CreditCardProcessorResultCode(009, AnnotationTypeEnum.Retryable, "Please wait.");
		public static readonly CreditCardProcessorResultCode TransactionInvalid = new CreditCardProcessorResultCode(012, "The transaction is invalid.");
		public static readonly CreditCardProcessorResultCode AmountInvalid = new CreditCardProcessorResultCode(013, "The amount is invalid.");
		public static readonly CreditCardProcessorResultCode CreditCardNumberInvalid = new CreditCardProcessorResultCode(014, "The credit card number is invalid.");
		public static readonly CreditCardProcessorResultCode OrderNotProcessed = new CreditCardProcessorResultCode(021, "The order was not processed.");
		public static readonly CreditCardProcessorResultCode SystemError2 = new CreditCardProcessorResultCode(030, "A system error has occured.");
		public static readonly CreditCardProcessorResultCode RountingUndefined = new CreditCardProcessorResultCode(031, "The routing is not defined.");
		public static readonly CreditCardProcessorResultCode CreditCardExpirationDateInvalid = new CreditCardProcessorResultCode(033, AnnotationTypeEnum.ForEndUserDisplay, "The expiration date of the credit card is invalid.");
		public static readonly CreditCardProcessorResultCode TransactionNotPossible = new CreditCardProcessorResultCode(034, "The transaction is not possible.");
		public static readonly CreditCardProcessorResultCode FunctionNotSupported = new CreditCardProcessorResultCode(040, "The function is not supported.");
		public static readonly CreditCardProcessorResultCode ConfiscateCreditCard = new CreditCardProcessorResultCode(043, "The credit card must be confiscated.");
		public static readonly CreditCardProcessorResultCode SecretNumberIncorrect = new CreditCardProcessorResultCode(055, "The secret number is incorrect.");
		public static readonly CreditCardProcessorResultCode CreditCardInvalid = new CreditCardProcessorResultCode(056, "The credit card is invalid.");
		public static readonly CreditCardProcessorResultCode IncorrectCreditCardUsed = new CreditCardProcessorResultCode(057, "The incorrect credit card is used.");
		public static readonly CreditCardProcessorResultCode TerminalUnknownAtAuthorizer = new CreditCardProcessorResultCode(058, AnnotationTypeEnum.ConfigurationsDoNotMatch, "The terminal is not known at the authorizer.");
		public static readonly CreditCardProcessorResultCode CreditCardDisabled = new CreditCardProcessorResultCode(061, "The credit card is disabled.");
		public static readonly CreditCardProcessorResultCode CreditCardNotAllowed2 = new CreditCardProcessorResultCode(062, "The credit card is not allowed.");
		public static readonly CreditCardProcessorResultCode PinMustBeRenewed = new CreditCardProcessorResultCode(074, "The PIN must be renewed.");
		public static readonly CreditCardProcessorResultCode SecretNumberIncorrectTooOften = new CreditCardProcessorResultCode(075, "The secret number was too often wrong.");
		public static readonly CreditCardProcessorResultCode SecretNumberEntered = new CreditCardProcessorResultCode(077, "The secret number was entered.");
		public static readonly CreditCardProcessorResultCode TurnoverNotAvailableAnymore = new CreditCardProcessorResultCode(080, "The turnover is not available anymore.");
		public static readonly CreditCardProcessorResultCode SystemError3 = new CreditCardProcessorResultCode(081, "A system error has occured.");
		public static readonly CreditCardProcessorResultCode AuthorizerDenied = new CreditCardProcessorResultCode(085, "The authorizer has denied.");
		public static readonly CreditCardProcessorResultCode InternalError = new CreditCardProcessorResultCode(086, "An internal error has occured.");
		public static readonly CreditCardProcessorResultCode TerminalIsInitializing = new CreditCardProcessorResultCode(088, "The terminl is initializing.");
		public static readonly CreditCardProcessorResultCode InitializeTerminal = new CreditCardProcessorResultCode(089, "Initialize the terminal.");
		/// <summary>
		/// ForEndUserDisplay (0x001) and Retryable (0x002) together give an annotation value of 3;
		/// 096 carries the same pair.
		/// </summary>
		public static readonly CreditCardProcessorResultCode AuthorizerCurrentlyNotReachable = new CreditCardProcessorResultCode(091, AnnotationTypeEnum.ForEndUserDisplay | AnnotationTypeEnum.Retryable, "The authorizer is currently not reachable.");
		public static readonly CreditCardProcessorResultCode CreditCardTypeNotProcessedByAuthorizer = new CreditCardProcessorResultCode(092, "This credit card type is not processed by the authorizer.");
		public static readonly CreditCardProcessorResultCode ProcessingCurrentlyNotPossible = new CreditCardProcessorResultCode(096, AnnotationTypeEnum.ForEndUserDisplay | AnnotationTypeEnum.Retryable, "The processing is currently not possible.");
		public static readonly CreditCardProcessorResultCode SystemError4 = new CreditCardProcessorResultCode(097, "A system error has occured.");
		public static readonly CreditCardProcessorResultCode DateOrTimeIncorrect = new CreditCardProcessorResultCode(098, AnnotationTypeEnum.Retryable, "The date or time is incorrect.");
		public static readonly CreditCardProcessorResultCode SystemError5 = new CreditCardProcessorResultCode(099, "A system error has occured.");

		/// <summary></summary>
		public CreditCardProcessorResultCode(int resultcode)
			: base(resultcode)
		{ }

		/// <summary></summary>
		public CreditCardProcessorResultCode(int resultcode, AnnotationTypeEnum annotations)
			: base(resultcode, annotations)
		{ }

		/// <summary></summary>
		public CreditCardProcessorResultCode(int resultcode, string message)
			: base(resultcode, message)
		{ }

		/// <summary></summary>
		public CreditCardProcessorResultCode(int resultcode, AnnotationTypeEnum annotations, string message)
			: base(resultcode, annotations, message)
		{ }

		/// <summary></summary>
		static public ResultCodeBase FromResultCode(int resultcode)
		{
			// The numbers in this class overlap those in CoposResultCode: 0 exists in both. A raw
			// number must therefore be looked up on whichever of the two classes it came from.
			MemberInfo[] members = typeof(CreditCardProcessorResultCode).FindMembers(MemberTypes.Field, BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField, new MemberFilter(FromResultCode_Search), resultcode);
			// An unlisted number such as 1 gives a new instance rather than null, so callers can
			// read its ResultCode without a null check.
			if (members.Length <= 0)
				return new CreditCardProcessorResultCode(resultcode);
			// The one matching field is read again by name to return the shared instance rather
			// than a copy; no two fields here share a number.
			return typeof(CreditCardProcessorResultCode).InvokeMember(members[0].Name, BindingFlags.GetField, null, null, new object[]{}) as ResultCodeBase;
		}

		/// <summary></summary>
		protected static bool FromResultCode_Search(MemberInfo memberInfo, object search)
		{
			// Every field FindMembers passes in has this class as its reflected type, so no field
			// is skipped by this check.
			if (memberInfo.ReflectedType == typeof(CreditCardProcessorResultCode))
			{
				// A static field is read through reflection with a null target. The boxed search
				// value is then converted back to int so the two numbers can be compared.
				ResultCodeBase code = (ResultCodeBase)typeof(CreditCardProcessorResultCode).InvokeMember(memberInfo.Name, BindingFlags.GetField, null, null, new object[]{});
				int resultcode = Convert.ToInt32(search);
				return code.ResultCode == resultcode;
			}
			return false;
		}
	}
}
