/*
 * Attribute that carries an optional Type through its settable ConfiguratorType property.
 */
using System;

namespace melveFen.Workflows.Core;

internal class ConfiguratorAttribute : Attribute
{
    public Type? ConfiguratorType { get; set; }
}
