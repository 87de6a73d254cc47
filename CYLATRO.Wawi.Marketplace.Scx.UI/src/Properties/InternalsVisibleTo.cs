using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CYLATRO.Wawi.Marketplace.Scx.UI.Tests")]
[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]
