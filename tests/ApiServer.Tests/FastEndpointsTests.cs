/*
 * Checks the FastEndpoints helpers: tag queries on an endpoint definition, the deployment filter
 * that decides registration, and ApplyOrderBy's sorting of a queryable. Each test builds
 * definitions over the private endpoint classes at the end, whose attributes set the deployment
 * case.
 */
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Framework.Api.FastEndpoints;
using FastEndpoints;
using NUnit.Framework;

namespace ApiServer.Tests;

/// <summary>
/// The endpoint tag queries, the deployment filter and the sorting of 005.
/// </summary>
[TestFixture]
public class FastEndpointsTests
{
    [Test]
    public void TagQueries_MatchIgnoringCase()
    {
        var definition = Definition(typeof(PlainEndpoint));
        definition.Tags("STABILITY:beta", "Supports-Idempotency");

        Assert.That(definition.HasAnyStabilityTag(), Is.True);
        Assert.That(definition.HasStabilityDevelopmentTag(), Is.False);
        Assert.That(definition.HasSupportsIdempotencyTag(), Is.True);
        Assert.That(definition.HasInternalTag(), Is.False);
        // The tag "STABILITY:beta" yields "beta" despite the upper-case prefix; a tag without the
        // prefix yields null.
        Assert.That(definition.EndpointTags.Select(FastEndpointExtensions.GetStabilityLevel), Is.EqualTo(new[] { "beta", null }));
    }

    [TestCase(typeof(PlainEndpoint), true, true)]
    [TestCase(typeof(PlainEndpoint), false, true)]
    [TestCase(typeof(OnPremiseEndpoint), true, false)]
    [TestCase(typeof(OnPremiseEndpoint), false, true)]
    [TestCase(typeof(CloudEndpoint), true, true)]
    [TestCase(typeof(CloudEndpoint), false, false)]
    [TestCase(typeof(BothEndpoint), true, false)]
    [TestCase(typeof(BothEndpoint), false, false)]
    public void ShouldRegister_FollowsTheDeployment(Type endpointType, bool isCloudConnected, bool expected)
    {
        // From the cases: without an attribute the endpoint always registers; OnPremiseOnly
        // registers only when not cloud-connected; CloudConnectedOnly only when connected; both
        // attributes never.
        Assert.That(FastEndpointsEnvironmentFilter.ShouldRegister(Definition(endpointType), () => isCloudConnected), Is.EqualTo(expected));
    }

    [Test]
    public void ApplyOrderBy_SortsByEachGivenFieldInTurn()
    {
        // Names repeat, so rank must decide the order within each name.
        var items = new[] { new Item("b", 1), new Item("a", 2), new Item("b", 0), new Item("a", 1) }.AsQueryable();

        // Field names are trimmed and matched ignoring case: name ascending, then rank ascending
        // gives a1, a2, b0, b1.
        Assert.That(items.ApplyOrderBy(" NAME , rank", false).Select(i => i.ToString()),
            Is.EqualTo(new[] { "a1", "a2", "b0", "b1" }));
        // The unknown field is skipped, and descending applies to every field: b1, b0, a2, a1.
        Assert.That(items.ApplyOrderBy("name,unknown,rank", true).Select(i => i.ToString()),
            Is.EqualTo(new[] { "b1", "b0", "a2", "a1" }));
        // An empty order string returns the same query instance.
        Assert.That(items.ApplyOrderBy(string.Empty, true), Is.SameAs(items));
    }

    private static EndpointDefinition Definition(Type endpointType) => new(endpointType, typeof(EmptyRequest), typeof(object));

    private sealed record Item(string Name, int Rank)
    {
        /// <summary>
        /// Renders "a1" for name "a" and rank 1, so orders compare as strings.
        /// </summary>
        public override string ToString() => Name + Rank;
    }

    private sealed class PlainEndpoint : EndpointWithoutRequest;

    [OnPremiseOnly]
    private sealed class OnPremiseEndpoint : EndpointWithoutRequest;

    [CloudConnectedOnly]
    private sealed class CloudEndpoint : EndpointWithoutRequest;

    [OnPremiseOnly]
    [CloudConnectedOnly]
    private sealed class BothEndpoint : EndpointWithoutRequest;
}
