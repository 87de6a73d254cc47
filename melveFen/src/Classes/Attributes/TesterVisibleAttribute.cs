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
		/// Visible under the name of the area that testers know it by.
		/// </summary>
		public TesterVisibleAttribute(bool testerVisible, string cName)
			: this(testerVisible)
		{
			Name = cName;
		}

		/// <summary>The area's name, where one is given.</summary>
		public string Name { get; }

		/// <summary>
		/// Visible to the testers of the given team.
		/// </summary>
		public TesterVisibleAttribute(TesterTeam team)
			: this(true)
		{
			Team = team;
		}

		/// <summary>The testers' team, where one is given.</summary>
		public TesterTeam? Team { get; }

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
