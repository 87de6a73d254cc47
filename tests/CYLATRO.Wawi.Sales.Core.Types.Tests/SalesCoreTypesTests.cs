/*
 * Scans every enum in the assembly holding SalesCoreTypesResources for public static fields that
 * carry a DisplayAttribute, and checks that each one resolves its name and description through
 * SalesCoreTypesResources.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using CYLATRO.Wawi.Sales.Core.Types;
using NUnit.Framework;

namespace CYLATRO.Wawi.Sales.Core.Types.Tests
{
    [TestFixture]
    public class SalesCoreTypesTests
    {
        [Test]
        public void EnumDisplayTexts_ComeFromSalesCoreTypesResources()
        {
            // An enum's members are its public static fields, so a DisplayAttribute on any member
            // is picked up here.
            var displays = typeof(SalesCoreTypesResources).Assembly.GetTypes()
                .Where(type => type.IsEnum)
                .SelectMany(type => type.GetFields(BindingFlags.Public | BindingFlags.Static))
                .Select(field => field.GetCustomAttribute<DisplayAttribute>())
                .Where(display => display != null)
                .ToList();

            // Without this guard an empty scan would let the loop below pass without checking
            // anything.
            Assert.That(displays, Is.Not.Empty);
            // Assert.Multiple reports every failing attribute at once instead of stopping at the
            // first.
            Assert.Multiple(() =>
            {
                foreach (var display in displays)
                {
                    // Read from the resources (their values are the keys), not the attribute's own text.
                    Assert.That(display.ResourceType, Is.EqualTo(typeof(SalesCoreTypesResources)), display.Name);
                    Assert.That(display.GetName(), Is.EqualTo(display.Name));
                    Assert.That(display.GetDescription(), Is.EqualTo(display.Description));
                }
            });
        }
    }
}
