using System.Collections.Generic;
using System.ComponentModel;
using Bunit;
using DizzyApp.Core.Models;
using DizzyApp.ViewModels.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace DizzyApp.Components.Tests
{
	/// <summary>
	/// The services an app hands the library: plain localization over the real Translation
	/// resources, and JS calls that answer nothing unless a test sets them up.
	/// </summary>
	public abstract class ComponentTestBase : BunitContext
	{
		protected ComponentTestBase()
		{
			Services.AddLocalization();
			JSInterop.Mode = JSRuntimeMode.Loose;
		}
	}

	public class FakeTrainingProgramViewModel : ITrainingProgramViewModel
	{
		public IEnumerable<TrainingProgram> CurrentWeekTrainingProgram { get; set; } = new List<TrainingProgram>();
	}

	public class FakeWeeklyTaskViewModel : IWeeklyTaskViewModel
	{
		public event PropertyChangedEventHandler? PropertyChanged;

		public bool IsInWeeklyTaskFlow { get; set; } = true;

		public bool IsLastStep => CurrentStepPosition == 3;

		public string NextStepPath => "participant/weeklytask/step";

		public int CurrentStepPosition { get; set; } = 2;

		public void SetPosition() { }

		public void SetStepComplete() { }

		public void GoToNextStep()
		{
			CurrentStepPosition++;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentStepPosition)));
		}
	}
}
