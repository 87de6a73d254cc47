using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CYLATRO.Wawi.Amazon.Angebotsmapping.Tests")]
