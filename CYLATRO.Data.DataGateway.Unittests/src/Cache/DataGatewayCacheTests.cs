/*
 * Exercises DataGatewayCache with a substituted database context. A loader delegate is registered
 * with Add and later passed to Get, which is expected to return a separate DeepCloneableList on
 * each read. One cache instance is built once for the whole fixture and shared by every test, so
 * each test registers GetStuff again before reading. The tests check that two reads are distinct
 * objects, that changing one read leaves the other unchanged, and that both reads hold the same
 * number of items.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts;
using CYLATRO.Data.DataGateway.Gateways.Caching;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Data.DataGateway.Unittests.Cache
{
    [TestFixture]
    public class DataGatewayCacheTests
    {
        private DataGatewayCache _cache;

        [OneTimeSetUp]
        public void SetUpCache()
        {
            //arrange
            var contextMock =  Substitute.For<IDatabaseContext>();
            // Gives the substitute a fixed DatenbankName; without this, NSubstitute returns an
            // empty string for an unconfigured string property.
            contextMock.DatenbankName.Returns("Mandant_1");
            
            var cache = new DataGatewayCache(contextMock);

            _cache = cache;
        }

        /// <summary>
        /// Uses a bare substitute with nothing configured, so construction must succeed with
        /// NSubstitute's default return values.
        /// </summary>
        [Test]
        public void UnitUnderTest_TestConstructor()
        {
            // arrange
            var context = Substitute.For<IDatabaseContext>();

            // arrange, act
            Assert.DoesNotThrow(() => { new DataGatewayCache(context); });
        }

        [Test]
        public void UnitUnderTest_GetCachedObject_LoosesReference()
        {
            // arrange
            _cache.Add(GetStuff);

            // arrange
            DeepCloneableList<CacheableObject> firstCloneableList = CacheMe();
            // Default object hash codes normally differ between instances, so unequal hashes are
            // taken as evidence of two separate lists.
            DeepCloneableList<CacheableObject> otherCloneableList = CacheMe();

            // act, assert
            Assert.That(firstCloneableList.GetHashCode(),
                Is.Not.EqualTo(otherCloneableList.GetHashCode()));
        }
        [Test]
        public void UnitUnderTest_GetCachedObject_LoosesReference2()
        {
            // arrange
            _cache.Add(GetStuff);

            // arrange
            DeepCloneableList<CacheableObject> firstCloneableList = CacheMe();
            DeepCloneableList<CacheableObject> otherCloneableList = CacheMe();
            // If both reads returned one shared list, this Add would raise both counts to 4; the
            // test expects the first read to stay at 3.
            otherCloneableList.Add(new CacheableObject("aaa"));

            // act, assert
            Assert.That(firstCloneableList, Has.Count.Not.EqualTo(otherCloneableList.Count));
        }
        [Test]
        public void UnitUnderTest_GetCachedObject_ContainsAllItems()
        {
            // arrange
            _cache.Add(GetStuff);

            // arrange
            DeepCloneableList<CacheableObject> firstCloneableList = CacheMe();
            // Both reads come from the same three-item source, so both counts should be 3.
            DeepCloneableList<CacheableObject> otherCloneableList = CacheMe();

            // act, assert
            Assert.That(firstCloneableList, Has.Count.EqualTo(otherCloneableList.Count));
        }

        private static List<string> NoTables()
        {
            return new List<string>();
        }

        /// <summary>
        /// Passes the same GetStuff delegate that was given to Add, so registration and lookup both
        /// refer to the same loader.
        /// </summary>
        internal DeepCloneableList<CacheableObject> CacheMe()
        {
            var stuff = _cache.Get<DeepCloneableList<CacheableObject>>(GetStuff);
            return stuff;
        }

        private static IList<CacheableObject> CreateStuffList()
        {
            return new List<CacheableObject>() { new CacheableObject("1"), new CacheableObject("2"), new CacheableObject("3") };
        }

        /// <summary>
        /// CreateStuffList must be static because an instance field initializer cannot call
        /// instance members; the initializer runs before any test calls GetStuff.
        /// </summary>
        readonly IList<CacheableObject> _memoryList = CreateStuffList();

        /// <summary>
        /// Each call wraps the same three-item list in a new DeepCloneableList.
        /// </summary>
        private DeepCloneableList<CacheableObject> GetStuff() => new DeepCloneableList<CacheableObject>(_memoryList);
    }
}
