/*
 * The exercise kinds; their names also form translation keys and video file names.
 */
namespace DizzyApp.Core.Enumerations
{
	public enum DizzinessTestExercisesType
	{
		HeadTurning = 1,
		HeadNodding = 2,
		TurningAround = 3
	}
}
