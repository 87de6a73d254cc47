using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CYLATRO.Wawi.Navigation.Tests")]
