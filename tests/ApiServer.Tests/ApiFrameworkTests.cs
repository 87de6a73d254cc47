using Asp.Versioning;
using CYLATRO.Framework.Api.Abstraction.Mapster;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.Framework.Api.Abstraction.Services.OpenApiDownloader;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Shared.Patterns.Maybe;
using Mapster;
using NUnit.Framework;

namespace ApiServer.Tests;

/// <summary>
/// The paging and version rules of 014.
/// </summary>
[TestFixture]
public class ApiFrameworkTests
{
    [Test]
    public void Paging_SkipsThePagesBefore_AndFallsBackToPage1Of100()
    {
        var third = new PagingParameter(3, 25);
        var defaults = new PagingParameter(May<int>.NoValue, 0);

        Assert.That((third.GetOffset(), third.GetPageSizeOrDefault()), Is.EqualTo((50, 25)));
        Assert.That((defaults.GetOffset(), defaults.GetPageSizeOrDefault()), Is.EqualTo((0, 100)));
        var page = new PagedList<int>(Enumerable.Range(51, 25), 76, third);
        Assert.That((page.TotalPages, page.HasPreviousPage, page.HasNextPage), Is.EqualTo((4, true, true)));
    }

    [Test]
    public void MayConverters_WrapAndUnwrapValues()
    {
        var config = new TypeAdapterConfig().AddMayConverters();

        Assert.That("x".Adapt<string, May<string>>(config).Value, Is.EqualTo("x"));
        Assert.That(((string)null).Adapt<string, May<string>>(config).HasValue, Is.False);
        Assert.That(DayOfWeek.Monday.Adapt<DayOfWeek, May<DayOfWeek?>>(config).Value, Is.EqualTo(DayOfWeek.Monday));
        Assert.That(new May<int>(5).Adapt<May<int>, int?>(config), Is.EqualTo(5));
        Assert.That(May<int>.NoValue.Adapt<May<int>, int?>(config), Is.Null);
        Assert.That(new May<int>(5).Adapt<May<int>, May<long>>(config).Value, Is.EqualTo(5L));
    }

    [Test]
    public void MinorVersion_CountsTenPerMajorStepFromTheBase_NeverBelow0()
    {
        var assemblyVersion = typeof(object).Assembly.InformationalVersion();
        var registry = new VersionRegistry();
        registry.AddVersion(2, new Version(assemblyVersion.Major - 1, assemblyVersion.Minor + 1));
        registry.AddVersion(3, new Version(assemblyVersion.Major + 1, 0));

        Assert.That(registry.CalculateApiMinorVersion<object>(2), Is.EqualTo(9));
        Assert.That(registry.CalculateApiMinorVersion<object>(3), Is.EqualTo(0));
        Assert.That(registry.CalculateApiMinorVersion<object>(4), Is.EqualTo(0));
    }

    [Test]
    public void DevelopmentVersions_AreHiddenAndGeneratedOnlyInTheirModes()
    {
        var registry = new VersionRegistry();
        registry.AddVersion(2, new Version(1, 0), isDeprecated: true);
        registry.AddVersion(3, new Version(1, 0), isDevelopment: true);
        var v2 = new ApiVersion(2);
        var v3 = new ApiVersion(3);

        Assert.That((registry.HideVersion(v2), registry.GenerateVersion(v2), registry.IsVersionDeprecated(v2)), Is.EqualTo((false, true, true)));
        Assert.That((registry.HideVersion(v3), registry.GenerateVersion(v3), registry.IsVersionDeprecated(v3)), Is.EqualTo((true, false, false)));
        registry.SwaggerGenMode = true;
        Assert.That((registry.HideVersion(v3), registry.GenerateVersion(v3)), Is.EqualTo((true, true)));
        registry.DevMode = true;
        Assert.That(registry.HideVersion(v3), Is.False);
    }
}
