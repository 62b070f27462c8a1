/*
 * Runs two payments against the configured gateway, one by card and one by bank debit, and prints
 * each reply or refusal. The parameterless CoposClient takes its settings from the config file. A
 * refused payment surfaces as a CoposException whose ResponseMessage may carry the parsed reply.
 * Each payment sits in its own try, so a refusal of the first still lets the second run.
 */
using System;
using CalbeVan;

namespace Example {

    /// <summary>
    /// Pays once by card and once by bank direct debit through the gateway named in App.config.
    /// </summary>
    public static class Program {

        public static void Main() {
            CoposClient client = new CoposClient();

            try {
                // The expiry is two years ahead so the card is still valid. The amount is a
                // decimal in major units.
                CoposResponseMessageCreditCard card = client.DoPaymentCreditCard("order-1001", "4111 1111 1111 1111", "123", DateTime.Now.AddYears(2), Iso4277CurrencyCodeEnum.EUR, 12.34m);
                Print("Card payment", card);
            } catch (CoposException e) {
                PrintRefusal("Card payment", e);
            }

            try {
                CoposResponseMessageBank bank = client.DoPaymentBank("order-1002", "37040044", "0532013000", "Jürgen Müller", 12.34m);
                Print("Bank payment", bank);
                Console.WriteLine("  account {0}", bank.BankAccountNumber);
            } catch (CoposException e) {
                PrintRefusal("Bank payment", e);
            }
        }

        private static void Print(string title, CoposResponseMessageBase res) {
            Console.WriteLine("{0}: code {1} ({2})", title, res.CoposResultCode.ResultCode, res.CoposResultCode.ResultMessage);
            Console.WriteLine("  order {0}, amount {1} {2}, transaction {3}, {4:yyyy-MM-dd HH:mm:ss}", res.OrderID, res.Amount, res.CurrencyCode, res.TransactionNumber, res.Timestamp);
        }

        private static void PrintRefusal(string title, CoposException e) {
            Console.WriteLine("{0} refused: {1}", title, e.Message);
            // ResponseMessage can be null, so the reply fields are printed only when a reply
            // exists.
            CoposResponseMessageBase res = e.ResponseMessage;
            if (res != null) {
                // The first message comes from the result code's own table, the second is the
                // gateway's reply text, so both are shown.
                Console.WriteLine("  code {0}: {1} {2}", res.CoposResultCode.ResultCode, res.CoposResultCode.ResultMessage, res.ResultMessage);
                Console.WriteLine("  order {0}, amount {1} {2}, {3:yyyy-MM-dd HH:mm:ss}", res.OrderID, res.Amount, res.CurrencyCode, res.Timestamp);
            }
        }
    }
}
