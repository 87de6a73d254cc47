namespace prireTec.Attributes
{
	/// <summary>
	/// The testers' team that a screen marked <see cref="TesterVisibleAttribute"/> belongs to.
	/// </summary>
	public enum TesterTeam
	{
		CoreAPI,
		Software
	}
}
