using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("JalteVan.Tests")]
