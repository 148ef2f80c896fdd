/*
 * Builds one sample body for each of four request kinds (an order, a quote, a credit note and a
 * job) and prints each as indented JSON to the console. Each body wraps a single detail object.
 * The first three carry two lines: a priced stock line and a line holding only a description. The
 * job carries header fields only.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ValtaNix
{
    public static class Program
    {
        /// <summary>
        /// Uses Json.NET with only indented formatting added, so property names, order and null
        /// output come straight from the body types.
        /// </summary>
        static void Print(object body) => Console.WriteLine(JsonConvert.SerializeObject(body, Formatting.Indented));

        public static void Main()
        {
            Print(new Order { order = new OrderDetail { customer_account_code = "CASH01", warehouse_code = "MAIN", due_date = "2026-12-31",
                order_lines = new List<OrderLine> {
                    new OrderLine { line_type = "S", stock_code = "BOLT10", quantity = 100, selling_price = 0.25m, selling_price_per = 1 },
                    new OrderLine { line_type = "N", description = "Deliver before noon" } } } });
            Print(new Quote { quote = new QuoteDetail { customer_account_code = "CASH01", rep_code = "R1",
                quote_lines = new List<QuoteLine> {
                    new QuoteLine { line_type = "S", stock_code = "NUT10", quantity = 50, selling_price = 0.10m, discount = 5, selling_price_per = 1 },
                    new QuoteLine { line_type = "N", description = "Valid for 30 days" } } } });
            Print(new Credit { credit_note = new CreditDetail { customer_account_code = "CASH01", reason_code = "DMG",
                credit_note_lines = new List<CreditLine> {
                    new CreditLine { line_type = "S", stock_code = "BOLT10", quantity = 10, selling_price = 0.25m, selling_price_per = 1 },
                    new CreditLine { line_type = "N", description = "Damaged in transit" } } } });
            Print(new Job { job = new JobDetail { job_no = "J100", job_description = "Fit shelving", customer_account_code = "CASH01" } });
        }
    }
}
