using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Targets
{
	/// <summary>
	/// Stellt einen Logtarget dar, der seine Eingabe an andere Logtargets weiterleitet.
	/// </summary>
	internal class MultiplexerLogTarget<T> : ILogTarget<T> where T : LogEntryBase
	{
		#region Fields

		/// <summary>
		/// Entries go to the targets in the order they were added.
		/// </summary>
		private readonly List<ILogTarget<T>> _loggers;

		#endregion
		#region Constructors

		/// <summary>
		/// Erstellt eine Instanz von <see cref="MultiplexerLogTarget{T}"/>.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiplexerLogTarget()
		{
			_loggers = new List<ILogTarget<T>>();
		}

		/// <summary>
		/// Erstellt eine Instanz von <see cref="MultiplexerLogTarget{T}"/>.
		/// </summary>
		/// <param name="loggers">Die Loggers.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MultiplexerLogTarget(IEnumerable<ILogTarget<T>> loggers)
		{
			_loggers = new List<ILogTarget<T>>();
			// The sequence is copied, so later changes to the passed collection are not seen here.
			_loggers.AddRange(loggers);
		}
		#endregion
		#region Properties

		public IEnumerable<ILogTarget<T>> Loggers =>
			_loggers;
		#endregion
		#region Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			// If one target throws, the targets after it are not disposed.
			foreach (var logger in _loggers)
			{
				logger.Dispose();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddEntry(T entry)
		{
			// Every target gets the same entry instance; an exception in one target stops delivery
			// to the rest.
			foreach (var logger in _loggers)
			{
				logger.AddEntry(entry);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(ILogTarget<T> logger)
		{
			_loggers.Add(logger);
		}

		/// <summary>
		/// Does not pass the call on to the targets.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Flush()
		{
		}

		#endregion
	}
}
