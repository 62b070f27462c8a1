/*
 * Covers the checks and normalizing done by the request setters and by ToNameValuePairs, and that
 * SendMessage refuses incomplete requests before posting. CardRequest and BankRequest build valid
 * requests that other test classes also start from before changing one field. Most refusals are
 * ArgumentException whose ParamName names the property.
 */
using System;
using Xunit;

namespace CalbeVan.Tests {

    public class RequestValidationTests {

        internal static CoposRequestMessageCreditCard CardRequest() {
            CoposRequestMessageCreditCard req = new CoposRequestMessageCreditCard();
            req.OrderID = "order-1";
            req.CreditCardNumber = "4111111111111111";
            req.CreditCardSecurityNumber = "123";
            // An expiry a year ahead keeps the card valid whenever the test runs.
            req.CreditCardExpirationDate = DateTime.Now.AddYears(1);
            req.CurrencyCode = Iso4277CurrencyCodeEnum.EUR;
            req.Amount = 1m;
            req.Command = CoposRequestMessageBase.CommandEnum.Authorization;
            return req;
        }

        internal static CoposRequestMessageBank BankRequest() {
            CoposRequestMessageBank req = new CoposRequestMessageBank();
            req.OrderID = "order-2";
            req.BankCode = "37040044";
            req.BankAccountCode = "0532013000";
            // No currency is set here, and a bank request goes out as EUR.
            req.BankAccountOwnerName = "Erika Mustermann";
            req.Amount = 1m;
            req.Command = CoposRequestMessageBase.CommandEnum.Authorization;
            return req;
        }

        [Fact]
        public void OrderIDIsTrimmedAndLimitedInCharactersAndLength() {
            CoposRequestMessageBase req = new CoposRequestMessageBase();
            // Surrounding spaces are trimmed before the check. Letters, digits, '-', '_' and '.'
            // pass, while '#' fails.
            req.OrderID = "  A-1_b.2  ";
            Assert.Equal("A-1_b.2", req.OrderID);
            Assert.Equal("OrderID", Assert.Throws<ArgumentException>(() => req.OrderID = "order#1").ParamName);
            // 27 characters is the longest OrderID accepted, and 28 throws.
            req.OrderID = new string('x', 27);
            Assert.Equal("OrderID", Assert.Throws<ArgumentException>(() => req.OrderID = new string('x', 28)).ParamName);
        }

        [Fact]
        public void CardNumberSecurityNumberAndExpiryAreChecked() {
            CoposRequestMessageCreditCard req = new CoposRequestMessageCreditCard();
            // Spaces are stripped from the card number. 17 digits is too many, and a hyphen is
            // refused rather than stripped.
            req.CreditCardNumber = "4111 1111 1111 1111";
            Assert.Equal("4111111111111111", req.CreditCardNumber);
            Assert.Throws<ArgumentException>(() => req.CreditCardNumber = "41111111111111112");
            Assert.Throws<ArgumentException>(() => req.CreditCardNumber = "4111-1111");

            // A letter in the security number fails as FormatException, not ArgumentException,
            // while five digits fail on length.
            Assert.Throws<FormatException>(() => req.CreditCardSecurityNumber = "12a");
            Assert.Equal("CreditCardSecurityNumber", Assert.Throws<ArgumentException>(() => req.CreditCardSecurityNumber = "12345").ParamName);

            // A card is valid through the month it expires.
            req.CreditCardExpirationDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // A date one month back falls in an earlier month and is refused.
            Assert.Throws<ArgumentException>(() => req.CreditCardExpirationDate = DateTime.Now.AddMonths(-1));
        }

        [Fact]
        public void BankCodeAccountAndOwnerNameAreChecked() {
            CoposRequestMessageBank req = new CoposRequestMessageBank();
            // Seven digits are too few, and a letter is refused.
            Assert.Equal("BankCode", Assert.Throws<ArgumentException>(() => req.BankCode = "3704004").ParamName);
            Assert.Equal("BankCode", Assert.Throws<ArgumentException>(() => req.BankCode = "3704004x").ParamName);
            // Spaces in the account code are stripped. 11 digits are too many, and a letter is
            // refused.
            req.BankAccountCode = "12 34";
            Assert.Equal("1234", req.BankAccountCode);
            Assert.Equal("BankAccountCode", Assert.Throws<ArgumentException>(() => req.BankAccountCode = "12345678901").ParamName);
            Assert.Equal("BankAccountCode", Assert.Throws<ArgumentException>(() => req.BankAccountCode = "12345x").ParamName);
            // '@' is refused in the owner name.
            Assert.Equal("BankAccountOwnerName", Assert.Throws<ArgumentException>(() => req.BankAccountOwnerName = "Erika@Mustermann").ParamName);
            // 26 characters that the umlauts grow to 28.
            Assert.Equal("BankAccountOwnerName", Assert.Throws<ArgumentException>(() => req.BankAccountOwnerName = "Müller Müller Mustermann X").ParamName);
        }

        [Fact]
        public void BankRequestsTakeEurOnly() {
            CoposRequestMessageBank req = BankRequest();
            // A non-EUR currency is refused with ApplicationException, unlike the
            // ArgumentException of the other setters. ToNameValuePairs still posts EUR though no
            // currency was ever set.
            Assert.Throws<ApplicationException>(() => req.CurrencyCode = Iso4277CurrencyCodeEnum.USD);
            Assert.Equal("EUR", req.ToNameValuePairs()["currency"]);
        }

        [Fact]
        public void MissingCardOrBankDataIsRefusedBeforeSending() {
            using (StandIn standIn = new StandIn()) {
                CoposRequestMessageCreditCard card = CardRequest();
                // A null security number and a blank owner name pass their setters but make
                // SendMessage throw CoposException. LastRequest stays null, so no post was made.
                card.CreditCardSecurityNumber = null;
                Assert.Throws<CoposException>(() => standIn.Client().SendMessage(card));

                CoposRequestMessageBank bank = BankRequest();
                bank.BankAccountOwnerName = " ";
                Assert.Throws<CoposException>(() => standIn.Client().SendMessage(bank));

                Assert.Null(standIn.Gateway.LastRequest);
            }
        }

        [Fact]
        public void AmountGoesOutInMinorUnitsOfAtMostTwelveCharacters() {
            CoposRequestMessageCreditCard req = CardRequest();
            // Worked numbers: 10 × 100 = 1000, while 10000000000 × 100 = 1000000000000 has 13
            // characters, one over the limit.
            Assert.Equal("Amount", Assert.Throws<ArgumentException>(() => req.Amount = 10000000000m).ParamName);
            req.Amount = 10m;
            Assert.Equal("1000", req.ToNameValuePairs()["amount"]);

            // Above the int range in minor units, and truncated toward zero.
            req.Amount = 9999999999.999m;
            // 9999999999.999 × 100 = 999999999999.9, which truncates to twelve nines.
            Assert.Equal("999999999999", req.ToNameValuePairs()["amount"]);
        }

        [Fact]
        public void CommandMustBeSetAndTransactionNumberIsLimited() {
            CoposRequestMessageBase req = new CoposRequestMessageBase();
            req.OrderID = "order-3";
            // A new request has no command, so ToNameValuePairs refuses it. A transaction number
            // of 31 characters is too long.
            Assert.Equal("Command", Assert.Throws<ArgumentException>(() => req.ToNameValuePairs()).ParamName);
            Assert.Equal("TransactionNumber", Assert.Throws<ArgumentException>(() => req.TransactionNumber = new string('1', 31)).ParamName);
        }
    }
}
