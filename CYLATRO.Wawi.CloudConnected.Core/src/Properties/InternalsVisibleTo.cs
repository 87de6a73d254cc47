using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CYLATRO.Wawi.CloudConnected.Core.Tests")]
