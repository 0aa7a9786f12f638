/*
 * In-memory view models for the example app: a fixed two-entry weekly programme, and a weekly-task
 * flow whose position comes from the step query value of the current address. SetPosition and
 * GoToNextStep both go through SetStep, which raises PropertyChanged so that listeners can
 * re-render.
 */
using System.ComponentModel;
using DizzyApp.Core.Enumerations;
using DizzyApp.Core.Models;
using DizzyApp.ViewModels.Interfaces;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.WebUtilities;

namespace DizzyApp.Example
{
	/// <summary>
	/// This week's programme; TurningAround has none, so the listing shows no level for it.
	/// </summary>
	public class TrainingProgramViewModel : ITrainingProgramViewModel
	{
		public IEnumerable<TrainingProgram> CurrentWeekTrainingProgram { get; } = new[]
		{
			new TrainingProgram { ExerciseTypeId = DizzinessTestExercisesType.HeadTurning, ExerciseLevelId = ExerciseLevel.Easy },
			new TrainingProgram { ExerciseTypeId = DizzinessTestExercisesType.HeadNodding, ExerciseLevelId = ExerciseLevel.Medium }
		};
	}

	/// <summary>
	/// Three tasks at participant/weeklytask?step=N; the example keeps no record of finished tasks.
	/// </summary>
	public class WeeklyTaskViewModel(NavigationManager navigationManager) : IWeeklyTaskViewModel
	{
		private const int StepCount = 3;

		public event PropertyChangedEventHandler? PropertyChanged;

		public bool IsInWeeklyTaskFlow => true;

		public bool IsLastStep => CurrentStepPosition >= StepCount;

		public string NextStepPath => "participant/weeklytask";

		public int CurrentStepPosition { get; private set; } = 1;

		public void SetPosition()
		{
			var query = QueryHelpers.ParseQuery(navigationManager.ToAbsoluteUri(navigationManager.Uri).Query);
			// For example, ?step=2 gives 2, and a missing or non-numeric value gives 1.
			SetStep(query.TryGetValue("step", out var step) && int.TryParse(step, out var position) ? position : 1);
		}

		public void SetStepComplete() { }

		/// <summary>
		/// From 3 this goes to 4, which IsLastStep still counts as last.
		/// </summary>
		public void GoToNextStep() => SetStep(CurrentStepPosition + 1);

		private void SetStep(int position)
		{
			CurrentStepPosition = position;
			// This is raised on every call, even when the position has not changed.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentStepPosition)));
		}
	}
}
