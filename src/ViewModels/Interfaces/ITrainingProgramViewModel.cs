using System.Collections.Generic;
using DizzyApp.Core.Models;

namespace DizzyApp.ViewModels.Interfaces
{
	/// <summary>
	/// Implemented by the app that uses the library and handed in through dependency injection.
	/// </summary>
	public interface ITrainingProgramViewModel
	{
		IEnumerable<TrainingProgram> CurrentWeekTrainingProgram { get; }
	}
}
