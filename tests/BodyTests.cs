/*
 * Unit tests that serialize each body type with Json.NET and pin down its JSON shape. Write checks
 * the round trip and the single root key, then returns the detail object. CheckLines checks the
 * line layout the three line types share. The job test also compares default output with output
 * that ignores nulls.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ValtaNix
{
    public class BodyTests
    {
        // Checks that the body reads back to the same JSON; returns the object under its one top-level key.
        static JObject Write<T>(T body, string key)
        {
            var json = JObject.Parse(JsonConvert.SerializeObject(body));
            var back = JsonConvert.DeserializeObject<T>(json.ToString());
            // Rebuilding JSON from the deserialized copy and comparing deep-equal catches any
            // property that is written but not read back, or read back with another value.
            Assert.True(JToken.DeepEquals(json, JObject.FromObject(back)));
            // Single throws unless exactly one property sits at the top, so a body gaining a
            // second root key fails here.
            Assert.Equal(key, json.Properties().Single().Name);
            return (JObject)json[key];
        }

        static void CheckLines(JToken lines)
        {
            Assert.Equal(2, lines.Count());
            foreach (JObject line in lines)
                Assert.Equal(new[] { "line_type", "description", "stock_code", "quantity", "selling_price", "discount", "selling_price_per" },
                    line.Properties().Select(p => p.Name));
            Assert.Equal(10.5m, (decimal)lines[0]["selling_price"]);
            Assert.Equal("Note", (string)lines[1]["description"]);
        }

        [Fact]
        public void OrderBody()
        {
            var order = Write(new Order { order = new OrderDetail { customer_account_code = "C1", overall_discount_percent = 5m,
                order_lines = new List<OrderLine> { new OrderLine { stock_code = "A1", selling_price = 10.5m }, new OrderLine { description = "Note" } } } }, "order");
            Assert.Equal("C1", (string)order["customer_account_code"]);
            Assert.Equal(5m, (decimal)order["overall_discount_percent"]);
            CheckLines(order["order_lines"]);
            // An OrderDetail with no lines still writes order_lines, as an explicit JSON null
            // rather than leaving it out.
            Assert.Equal(JTokenType.Null, Write(new Order { order = new OrderDetail() }, "order")["order_lines"].Type);
        }

        [Fact]
        public void QuoteBody()
        {
            var quote = Write(new Quote { quote = new QuoteDetail { rep_code = "R1",
                quote_lines = new List<QuoteLine> { new QuoteLine { stock_code = "A1", selling_price = 10.5m }, new QuoteLine { description = "Note" } } } }, "quote");
            Assert.Equal("R1", (string)quote["rep_code"]);
            // Left unset, the quote's discount still reads back as 0 rather than null or missing.
            Assert.Equal(0m, (decimal)quote["overall_discount_percent"]);
            CheckLines(quote["quote_lines"]);
        }

        [Fact]
        public void CreditNoteBody()
        {
            var credit = Write(new Credit { credit_note = new CreditDetail { reason_code = "DMG",
                credit_note_lines = new List<CreditLine> { new CreditLine { stock_code = "A1", selling_price = 10.5m }, new CreditLine { description = "Note" } } } }, "credit_note");
            Assert.Equal("DMG", (string)credit["reason_code"]);
            CheckLines(credit["credit_note_lines"]);
        }

        [Fact]
        public void JobBody()
        {
            var body = new Job { job = new JobDetail { job_no = "J1", customer_account_code = "C4" } };
            var job = Write(body, "job");
            Assert.Equal(12, job.Count);
            Assert.Equal("J1", (string)job["job_no"]);
            Assert.Equal(JTokenType.Null, job["warehouse_code"].Type);
            // With NullValueHandling.Ignore, only the two fields set here remain of the 12, in
            // declared order, so the other 10 must default to null.
            var set = (JObject)JObject.Parse(JsonConvert.SerializeObject(body, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }))["job"];
            Assert.Equal(new[] { "job_no", "customer_account_code" }, set.Properties().Select(p => p.Name));
        }
    }
}
