/*
 * Tests the Chunks extension, which splits a product list into consecutive groups of the given
 * size, the last group possibly shorter.
 */
using System;
using System.Linq;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product;
using NUnit.Framework;

namespace CYLATRO.B2BNetzwerk.Tests
{
    [TestFixture]
    public class ProductChunkTests
    {
        [Test]
        public void FulfillmentProductChunks_SplitsIntoChunksOfTheGivenSize()
        {
            var products = Enumerable.Range(1, 5).Select(i => new ProductDto { ProductName = i.ToString() }).ToList();

            // Five products in chunks of 2 give [1,2], [3,4] and [5].
            var chunks = products.Chunks(2).Select(chunk => chunk.Select(p => p.ProductName).ToArray()).ToList();

            Assert.That(chunks, Is.EqualTo(new[] { new[] { "1", "2" }, new[] { "3", "4" }, new[] { "5" } }));
        }

        [Test]
        public void ProductChunks_PartlyReadChunkKeepsTheNextChunkAligned()
        {
            var products = Enumerable.Range(1, 5).Select(i => new B2BProductDto { Sku = i.ToString() }).ToList();

            // Reading only the first item of each chunk must still start the next chunk at 3 and
            // then 5, so unread items are skipped rather than moved into the next chunk.
            var firsts = products.Chunks(2).Select(chunk => chunk.First().Sku).ToList();

            Assert.That(firsts, Is.EqualTo(new[] { "1", "3", "5" }));
        }

        [Test]
        public void Chunks_SizeBelowOneThrowsWhenEnumerated()
        {
            // Size 0 does not throw here; the ArgumentException only comes once the result is
            // enumerated.
            var chunks = new[] { new ProductDto() }.Chunks(0);

            Assert.Throws<ArgumentException>(() => chunks.ToList());
        }
    }
}
