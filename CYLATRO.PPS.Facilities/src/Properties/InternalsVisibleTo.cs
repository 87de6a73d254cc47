using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CYLATRO.PPS.Facilities.Tests")]
