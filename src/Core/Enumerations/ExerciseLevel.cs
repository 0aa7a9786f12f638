/*
 * The difficulty levels; their names also form translation keys and image file names.
 */
namespace DizzyApp.Core.Enumerations
{
	public enum ExerciseLevel
	{
		Easy = 1,
		Medium = 2,
		Hard = 3
	}
}
