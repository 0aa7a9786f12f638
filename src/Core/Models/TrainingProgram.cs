/*
 * One programme entry: which exercise to do and at what level.
 */
using DizzyApp.Core.Enumerations;

namespace DizzyApp.Core.Models
{
	public class TrainingProgram
	{
		public DizzinessTestExercisesType ExerciseTypeId { get; set; }

		public ExerciseLevel ExerciseLevelId { get; set; }
	}
}
