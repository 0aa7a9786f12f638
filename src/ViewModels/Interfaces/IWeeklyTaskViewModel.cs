using System.ComponentModel;

namespace DizzyApp.ViewModels.Interfaces
{
	/// <summary>
	/// Implemented by the app that uses the library and handed in through dependency injection.
	/// </summary>
	public interface IWeeklyTaskViewModel : INotifyPropertyChanged
	{
		bool IsInWeeklyTaskFlow { get; }

		bool IsLastStep { get; }

		string NextStepPath { get; }

		int CurrentStepPosition { get; }

		void SetPosition();

		void SetStepComplete();

		void GoToNextStep();
	}
}
