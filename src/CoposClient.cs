/*
 * Wraps the base client's SendMessage in two payment calls, one for cards and one for bank
 * accounts. Each builds a request, marks it as an authorization and sends it. It then returns the
 * typed response, or throws CoposException when the result code is anything but success. The
 * constructors only pass their arguments to the base class.
 */
using System;
using System.Net;

namespace CalbeVan
{
	/// <summary>
	///		Summary description for CoposClient.
	/// </summary>
	public class CoposClient : CoposClientBase
	{
		/// <summary></summary>
		public CoposClient()
			: base()
		{ }

		/// <summary></summary>
		public CoposClient(string userName, string password)
			: base(userName, password)
		{ }

		/// <summary></summary>
		public CoposClient(string uri, string userName, string password)
			: base(uri, userName, password)
		{ }

		/// <summary></summary>
		public CoposClient(Uri uri, string userName, string password)
			: base(uri, userName, password)
		{ }

		/// <summary></summary>
		public CoposClient(string uri, string userName, string password, int timeoutSeconds)
			: base(uri, userName, password, timeoutSeconds)
		{ }

		/// <summary></summary>
		public CoposClient(Uri uri, string userName, string password, int timeoutSeconds)
			: base(uri, userName, password, timeoutSeconds)
		{ }

		/// <summary></summary>
		public CoposResponseMessageCreditCard DoPaymentCreditCard(string orderID, string creditCardNumber, string creditCardSecurityNumber, DateTime creditCardExpirationDate, Iso4277CurrencyCodeEnum currencyCode, decimal amount)
		{
			// Every field is copied straight from the arguments. The command is fixed to
			// Authorization, so this method never sends any other command.
			CoposRequestMessageCreditCard req = new CoposRequestMessageCreditCard();
			req.OrderID = orderID;
			req.CreditCardNumber = creditCardNumber;
			req.CreditCardSecurityNumber = creditCardSecurityNumber;
			req.CreditCardExpirationDate = creditCardExpirationDate;
			req.Amount = amount;
			req.CurrencyCode = currencyCode;
			req.Command = CoposRequestMessageBase.CommandEnum.Authorization;
			// SendMessage's return is cast to the card response type; a response of another type
			// throws InvalidCastException here rather than a payment error.
			CoposResponseMessageCreditCard res = (CoposResponseMessageCreditCard)this.SendMessage(req);
			// The result codes are compared by number only, through the ResultCodeBase operator. A
			// code built from an unlisted number can therefore still equal
			// TransactionFinishedSuccessfully if its number is 0.
			if (res.CoposResultCode != CoposResultCode.TransactionFinishedSuccessfully)
				throw new CoposException(res, string.Format(CalbeVan.Properties.Resources.SR_CoposClient_DoPaymentCreditCard_ErrorDoingCreditCardPayment, res.ResultMessage ?? string.Empty , res.CoposResultCode.ResultMessage ?? string.Empty).Trim());
			return res;
		}

		/// <summary></summary>
		public CoposResponseMessageBank DoPaymentBank(string orderID, string bankCode, string bankAccountCode, string bankAccountOwnerName, decimal amount)
		{
			CoposRequestMessageBank req = new CoposRequestMessageBank();
			req.OrderID = orderID;
			req.BankCode = bankCode;
			req.BankAccountCode = bankAccountCode;
			req.BankAccountOwnerName = bankAccountOwnerName;
			req.Amount = amount;
			// The bank path takes no currency argument; every bank authorization is sent in EUR.
			req.CurrencyCode = Iso4277CurrencyCodeEnum.EUR;
			req.Command = CoposRequestMessageBase.CommandEnum.Authorization;
			// Same cast as the card path; a mismatched response type fails with
			// InvalidCastException.
			CoposResponseMessageBank res = (CoposResponseMessageBank)this.SendMessage(req);
			if (res.CoposResultCode != CoposResultCode.TransactionFinishedSuccessfully)
				throw new CoposException(res, string.Format(CalbeVan.Properties.Resources.SR_CoposClient_DoPaymentBank_ErrorDoingBankPayment, res.ResultMessage ?? string.Empty, res.CoposResultCode.ResultMessage ?? string.Empty).Trim());
			return res;
		}
	}
}
