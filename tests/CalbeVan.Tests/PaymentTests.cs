/*
 * Drives the payment calls end to end against an in-process gateway. The gateway echoes the posted
 * fields and answers code 0 when Approve is set and 100 otherwise. DoPaymentCreditCard and
 * DoPaymentBank throw CoposException on a refusal, while SendMessage returns the reply of the
 * request's type whatever its code. Assertions on LastRequest show what was actually posted.
 */
using System;
using Xunit;

namespace CalbeVan.Tests {

    public class PaymentTests {

        /// <summary>
        /// The card is valid on day 15 of March two years ahead. The reply's expiry is expected on
        /// day 1 of that month, so the day does not survive the round trip.
        /// </summary>
        private static readonly DateTime Expiry = new DateTime(DateTime.Now.Year + 2, 3, 15);

        [Fact]
        public void ApprovedCardPaymentReturnsTheParsedReply() {
            using (StandIn standIn = new StandIn()) {
                standIn.Gateway.Approve = true;
                // The spaced card number is posted without spaces, and the gateway echoes it under
                // creditc, so the reply holds the 16 digits alone.
                CoposResponseMessageCreditCard res = standIn.Client().DoPaymentCreditCard("order-1", "4111 1111 1111 1111", "123", Expiry, Iso4277CurrencyCodeEnum.USD, 12.34m);

                Assert.Equal(0, res.CoposResultCode.ResultCode);
                Assert.Equal("order-1", res.OrderID);
                Assert.Equal(12.34m, res.Amount);
                Assert.Equal(Iso4277CurrencyCodeEnum.USD, res.CurrencyCode);
                Assert.Equal("4111111111111111", res.CreditCardNumber);
                Assert.Equal(new DateTime(Expiry.Year, 3, 1), res.CreditCardExpirationDate);
                // The timestamp is the gateway's local clock at reply time, so only a one-minute
                // window around now is checked.
                Assert.InRange(res.Timestamp, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
                // txntype echoes the posted command, so this shows that DoPaymentCreditCard posts
                // an authorization.
                Assert.Equal("authorization", res.TransactionType);
            }
        }

        [Fact]
        public void RefusedCardPaymentThrowsWithTheParsedReply() {
            using (StandIn standIn = new StandIn()) {
                // Approve is left false, so the gateway answers posherr=100 and the client throws
                // with the parsed card reply attached.
                CoposException e = Assert.Throws<CoposException>(() => standIn.Client().DoPaymentCreditCard("order-2", "4111111111111111", "123", Expiry, Iso4277CurrencyCodeEnum.EUR, 12.34m));

                Assert.Equal("Error doing credit card payment.", e.Message);
                CoposResponseMessageCreditCard res = Assert.IsType<CoposResponseMessageCreditCard>(e.ResponseMessage);
                Assert.Equal(100, res.CoposResultCode.ResultCode);
                // This text comes from the client's table for code 100, unlike ResultMessage
                // below, which is the gateway's rmsg.
                Assert.Equal("The transaction was unsuccessfully finished.", res.CoposResultCode.ResultMessage);
                Assert.Equal("The payment was not made.", res.ResultMessage);
                Assert.Equal("order-2", res.OrderID);
            }
        }

        [Fact]
        public void ApprovedBankPaymentReturnsTheAccountAndSpellsOutUmlauts() {
            using (StandIn standIn = new StandIn()) {
                standIn.Gateway.Approve = true;
                // "3704 0044" loses its space before posting. In the owner name ü becomes ue and ß
                // becomes ss, as LastRequest shows.
                CoposResponseMessageBank res = standIn.Client().DoPaymentBank("order-3", "3704 0044", "0532013000", "Jürgen Müßig", 99.5m);

                Assert.Equal(0, res.CoposResultCode.ResultCode);
                // The gateway echoes the posted account number under creditc, and the client reads
                // it back as BankAccountNumber.
                Assert.Equal("0532013000", res.BankAccountNumber);
                Assert.Equal(99.5m, res.Amount);
                // No currency is passed for a bank payment, yet EUR comes back.
                Assert.Equal(Iso4277CurrencyCodeEnum.EUR, res.CurrencyCode);
                Assert.Equal("Juergen Muessig", standIn.Gateway.LastRequest["cname"]);
                Assert.Equal("37040044", standIn.Gateway.LastRequest["bankcode"]);
            }
        }

        [Fact]
        public void RefusedBankPaymentThrowsWithTheParsedReply() {
            using (StandIn standIn = new StandIn()) {
                CoposException e = Assert.Throws<CoposException>(() => standIn.Client().DoPaymentBank("order-4", "37040044", "0532013000", "Erika Mustermann", 1m));

                Assert.Equal("Error doing bank payment.", e.Message);
                Assert.Equal(100, Assert.IsType<CoposResponseMessageBank>(e.ResponseMessage).CoposResultCode.ResultCode);
            }
        }

        [Fact]
        public void SendMessageWithAnotherCommandGivesAReplyOfTheRequestsType() {
            using (StandIn standIn = new StandIn()) {
                CoposRequestMessageCreditCard capture = RequestValidationTests.CardRequest();
                capture.Command = CoposRequestMessageBase.CommandEnum.Capture;
                capture.TransactionNumber = "TX.42";
                // Capture and refund go through SendMessage. A posted trefnum is echoed as it is,
                // so the reply carries the given transaction number rather than the gateway's
                // counter.
                CoposResponseMessageCreditCard card = Assert.IsType<CoposResponseMessageCreditCard>(standIn.Client().SendMessage(capture));
                Assert.Equal("capture", card.TransactionType);
                Assert.Equal("TX.42", card.TransactionNumber);

                CoposRequestMessageBank refund = RequestValidationTests.BankRequest();
                refund.Command = CoposRequestMessageBase.CommandEnum.Refund;
                refund.TransactionNumber = "TX.43";
                CoposResponseMessageBank bank = Assert.IsType<CoposResponseMessageBank>(standIn.Client().SendMessage(refund));
                Assert.Equal("refund", bank.TransactionType);
                Assert.Equal("0532013000", bank.BankAccountNumber);
                // The refund is refused with 100, yet SendMessage hands back the reply rather than
                // throwing.
                Assert.Equal(100, bank.CoposResultCode.ResultCode);
            }
        }

        [Fact]
        public void SendMessageRefusesAMessageOfAnUnknownTypeBeforePosting() {
            using (StandIn standIn = new StandIn()) {
                CoposRequestMessageBase message = new CoposRequestMessageBase();
                message.OrderID = "order-7";
                message.CurrencyCode = Iso4277CurrencyCodeEnum.EUR;
                message.Amount = 1m;
                message.Command = CoposRequestMessageBase.CommandEnum.TransactionResult;

                // The base request type is neither card nor bank, so SendMessage throws
                // ArgumentException naming "message". LastRequest staying null shows nothing
                // reached the gateway.
                ArgumentException e = Assert.Throws<ArgumentException>(() => standIn.Client().SendMessage(message));

                Assert.Equal("message", e.ParamName);
                Assert.Contains("The type of the message to send is unknown: CalbeVan.CoposRequestMessageBase", e.Message);
                Assert.Null(standIn.Gateway.LastRequest);
            }
        }
    }
}
