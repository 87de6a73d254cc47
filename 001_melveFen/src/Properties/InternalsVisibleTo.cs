using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("melveFen.Tests")]
[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]
