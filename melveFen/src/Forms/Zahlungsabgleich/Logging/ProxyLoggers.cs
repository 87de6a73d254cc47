using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using prireTec.BusinessLayer.Zahlungsabgleich;
using System;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Zahlungsabgleich.Logging
{
	/// <summary>
	/// ZahlungsabgleichModulProxyLogger
	/// </summary>
	internal sealed class ZahlungsabgleichModulProxyLogger : ProxyLogger
	{
		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ZahlungsabgleichModulProxyLogger(Type modul, ILogger parent)
			: base(parent)
		{
			// Attached to this proxy's own data layer, so the module is seen by this logger and
			// its children but not by the parent.
			LoggerExtensions.AttachModul(this, modul);
		}
		#endregion
	}

	/// <summary>
	/// Stellt einen Logger dar, der alle Aufrufe an seinen Parent weiterleitet.
	/// </summary>
	internal abstract class ProxyLogger : ILogger
	{
		#region Fields

		/// <summary>
		/// Only forwarding goes through here; entries are never written locally.
		/// </summary>
		private readonly ILogger _parent;
		private readonly ILogEntryData _data;

		#endregion
		#region Constructors

		/// <summary>
		/// Erstellt den Logger.
		/// </summary>
		/// <param name="parent">Das ParentObjekt.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected ProxyLogger(ILogger parent)
		{
			_parent = parent;
			// The proxy layers its own data over the parent's, so values attached here do not
			// change the parent's context.
			_data = new LogEntryDataProxy(parent.Data);
		}

		#endregion
		#region Properties

		/// <summary>
		/// Das Parent-Objekt.
		/// </summary>
		public ILogger Parent =>
			_parent;
		#endregion
		#region Methods

		#region IDisposable Implementation

		/// <summary>
		/// Disposing a proxy also disposes the whole parent chain, so a shared parent must not be
		/// used after a child is disposed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			// Parent entsorgen
			Parent.Dispose();
		}

		#endregion
		#region ILogger Implementation

		public ILogEntryData Data =>
			_data;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData data)
		{
			// The data argument is ignored; the proxy's own layered data is always sent up.
			_parent.Enqueue(severity, message, _data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data)
		{
			_parent.Enqueue(severity, message, error, _data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Enqueue(string message, int? percentComplete, ILogEntryData data)
		{
			_parent.Enqueue(message, percentComplete, _data);
		}

		#endregion
		#endregion
	}

	/// <summary>
	/// Stellt einen Logger dar, der seine ProgressWerte auf einen anderen Prozentbereich überträgt.
	/// </summary>
	internal class ProgressProxyLogger : ProxyLogger
	{
		#region Fields

		private readonly int _minPercent;
		private readonly int _maxPercent;

		#endregion
		#region Constructors

		/// <summary>
		/// Erstellt den Logger.
		/// </summary>
		/// <param name="logger">Das Parent-Logger Instanz.</param>
		/// <param name="minPercent">Das MinimumPercentage.</param>
		/// <param name="maxPercent">Das MaximumPercentage.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProgressProxyLogger(ILogger logger, int minPercent, int maxPercent)
			: base(logger)
		{
			_minPercent = minPercent;
			_maxPercent = maxPercent;
		}

		#endregion
		#region From static factory methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ILogger CreateFromSteps(ILogger logger, string context, int numStep, int anzSteps)
		{
			// Both bounds are computed from the step index, so with anzSteps 3 step 2 covers 66 to
			// 100. An anzSteps of 0 throws DivideByZeroException.
			var start = 100 * numStep / anzSteps;
			var end = 100 * (numStep + 1) / anzSteps;
			return new ProgressProxyLogger(logger, start, end);
		}

		#endregion
		#region Methods

		#region ProxyLogger Override

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Enqueue(string message, int? percentComplete, ILogEntryData data)
		{
			// Each proxy in a chain rescales once, so nested progress proxies narrow the range
			// step by step.
			base.Enqueue(message, ModifyProgress(percentComplete), Data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int? ModifyProgress(int? percentComplete)
		{
			if (percentComplete == null)
			{
				return null;
			}
			else
			{
				// Maps 0..100 onto _minPercent.._maxPercent and clamps to 0..100. Example: range
				// 20..60 with 50 gives 20 + 40*50/100 = 40.
				return Math.Max(0, Math.Min(100, _minPercent + ((_maxPercent - _minPercent) * percentComplete.Value / 100)));
			}
		}

		#endregion
		#endregion
	}
}
