using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CYLATRO.Database.Updater.Tests")]
