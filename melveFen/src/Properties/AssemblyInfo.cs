using System.Runtime.CompilerServices;

// The tests reach the payment matching's internal rules and engines, and fake its internal interfaces.
[assembly: InternalsVisibleTo("melveFen.Tests")]
[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]
// The WMS exports a delivery note's shipping data through the shipping data export's writer.
[assembly: InternalsVisibleTo("WMS")]
