using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CYLATRO.Wawi.Blockly.Tests")]
[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]
