namespace CYLATRO.Framework.Core.Tools.Linq
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Provides a wrapper for <see cref="Comparison{T}"/> for usage as <see cref="IComparer{T}"/> and <see cref="IComparer"/>.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class ComparisonComparer<T> : IComparer<T>, IComparer
	{
		private readonly Comparison<T> _comparison;

		/// <summary>
		/// Creates a new instance of <see cref="ComparisonComparer{T}"/>.
		/// </summary>
		/// <param name="comparison">The comparison implementation to use when comparing two objects.</param>
		public ComparisonComparer(Comparison<T> comparison)
		{
			_comparison = comparison;
		}

		/// <inheritDoc />
		public int Compare(object o1, object o2) => _comparison((T) o1, (T) o2);

		/// <inheritDoc />
		public int Compare(T x, T y) => _comparison(x, y);
	}
}
