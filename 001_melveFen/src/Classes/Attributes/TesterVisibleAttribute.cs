using System;

namespace prireTec.Attributes
{
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
	public sealed class TesterVisibleAttribute : System.Attribute
	{
		public readonly bool TesterVisible;

		public TesterVisibleAttribute(bool testerVisible)
		{
			TesterVisible = testerVisible;
		}
		/// <summary>
		/// A bare attribute means visible.
		/// </summary>
		public TesterVisibleAttribute()
			: this(true)
		{
		}

		public static bool IsTesterVisible(System.Reflection.MethodInfo oMethodInfo)
		{
			// Inherited attributes count too. A method without the attribute is not visible to
			// testers.
			TesterVisibleAttribute oFirst = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<TesterVisibleAttribute>(oMethodInfo.GetCustomAttributes(typeof(TesterVisibleAttribute), true)));
			return oFirst != null && oFirst.TesterVisible;
		}
	}
}
