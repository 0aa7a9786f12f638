/*
 * A test's exercise and level, with a dizziness value that may be null.
 */
using DizzyApp.Core.Enumerations;

namespace DizzyApp.Core.Models
{
	public class DizzinessTest
	{
		public DizzinessTestExercisesType ExerciseTypeId { get; set; }

		public ExerciseLevel ExerciseLevelId { get; set; }

		public int? ExperiencedDizzinessLevelInt { get; set; }
	}
}
