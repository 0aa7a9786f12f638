namespace DizzyApp.Core.Enumerations
{
	/// <summary>
	/// The numbers are what a test stores, so they must not be renumbered.
	/// </summary>
	public enum ExperiencedDizzinessLevel
	{
		None = 0,
		Mild = 1,
		Moderate = 2,
		Severe = 3
	}
}
