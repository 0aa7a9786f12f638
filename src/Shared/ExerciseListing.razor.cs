/*
 * Renders a list with one accordion panel for each value of the DizzinessTestExercisesType enum,
 * numbered from 1 in the order Enum.GetValues returns them. BuildRenderTree builds the outer list
 * and passes each exercise's number, type and training program entry through BuildExercisePanel to
 * BuildPanelHeader and BuildPanelDetails, which fill the panel's summary and body. When
 * TrainingProgramMode is set, each exercise is looked up in the view model's current week program,
 * and the header and body add the level image, the how-to-perform text and the safety text;
 * otherwise these parts are left out.
 */
using System;
using System.Linq;
using DizzyApp.Core.Enumerations;
using DizzyApp.Core.Extensions;
using DizzyApp.Core.Models;
using DizzyApp.ViewModels.Interfaces;
using DizzyApp.Translations.Resources;
using MatBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;

namespace DizzyApp.Components.Shared
{
    public partial class ExerciseListing : BaseComponent
	{
		/// <summary>
		/// Blazor scoped CSS matches on this attribute, so each plain HTML element built here
		/// carries it; the MatBlazor components do not receive it.
		/// </summary>
		private const string CssScope = "b-g8qojs107r";

		[Parameter] public bool TrainingProgramMode { get; set; }

		/// <summary>
		/// Read only when TrainingProgramMode is true, once per exercise while rendering.
		/// </summary>
		[Inject] private ITrainingProgramViewModel _trainingProgramVm { get; set; } = default!;
		[Inject] private IStringLocalizer<Translation> GetTranslation { get; set; } = default!;

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, "ul");
			builder.AddAttribute(1, "class", "exercise-list");
			builder.AddAttribute(2, CssScope);

			// Exercises come in the order of the enum's underlying values; with three values the
			// list shows the numbers 1, 2 and 3.
			for (int i = 0; i < Enum.GetValues<DizzinessTestExercisesType>().Length; i++)
			{
				// Copied into locals declared inside the loop body because the RenderFragment
				// lambdas run after the loop has finished; capturing i itself would give every
				// panel the final value of i.
				var exerciseNumber = i + 1;
				var exerciseType = Enum.GetValues<DizzinessTestExercisesType>()[i];
				TrainingProgram? currentTrainingProgram = null;

				if (TrainingProgramMode)
					currentTrainingProgram = _trainingProgramVm.CurrentWeekTrainingProgram.FirstOrDefault(p => p.ExerciseTypeId == exerciseType);

				// The same sequence numbers repeat on every iteration, because Blazor's diffing
				// uses them to identify a position in this code, not an item.
				builder.OpenElement(3, "li");
				builder.AddAttribute(4, CssScope);
				builder.OpenElement(5, "div");
				builder.AddAttribute(6, "class", "wrapper");
				builder.AddAttribute(7, CssScope);
				builder.OpenElement(8, "div");
				builder.AddAttribute(9, "class", "exercise-information");
				builder.AddAttribute(10, CssScope);
				builder.OpenElement(11, "div");
				builder.AddAttribute(12, CssScope);
				builder.OpenComponent<MatAccordion>(13);
				builder.AddAttribute(14, "ChildContent", (RenderFragment)(accordion =>
					BuildExercisePanel(accordion, exerciseNumber, exerciseType, currentTrainingProgram)));
				builder.CloseComponent();
				builder.CloseElement();
				builder.CloseElement();
				builder.CloseElement();
				builder.CloseElement();
			}

			builder.CloseElement();
		}

		private void BuildExercisePanel(RenderTreeBuilder accordion, int exerciseNumber, DizzinessTestExercisesType exerciseType, TrainingProgram? currentTrainingProgram)
		{
			accordion.OpenComponent<MatExpansionPanel>(15);
			accordion.AddAttribute(16, "ChildContent", (RenderFragment)(panel =>
			{
				panel.OpenComponent<MatExpansionPanelSummary>(17);
				panel.AddAttribute(18, "ChildContent", (RenderFragment)(summary =>
				{
					summary.OpenComponent<MatExpansionPanelHeader>(19);
					summary.AddAttribute(20, "ChildContent", (RenderFragment)(header =>
						BuildPanelHeader(header, exerciseNumber, exerciseType, currentTrainingProgram)));
					summary.CloseComponent();
				}));
				panel.CloseComponent();
				panel.AddMarkupContent(53, "\r\n\t\t\t\t\t\t\t\t");
				panel.OpenComponent<MatExpansionPanelDetails>(54);
				panel.AddAttribute(55, "ChildContent", (RenderFragment)(details =>
					BuildPanelDetails(details, exerciseType, currentTrainingProgram)));
				panel.CloseComponent();
			}));
			accordion.CloseComponent();
		}

		private void BuildPanelHeader(RenderTreeBuilder header, int exerciseNumber, DizzinessTestExercisesType exerciseType, TrainingProgram? currentTrainingProgram)
		{
			header.OpenElement(21, "div");
			header.AddAttribute(22, "class", "panel-wrapper");
			header.AddAttribute(23, CssScope);
			header.OpenElement(24, "div");
			header.AddAttribute(25, "style", "display: flex");
			header.AddAttribute(26, CssScope);
			header.OpenElement(27, "div");
			header.AddAttribute(28, "class", "circle");
			header.AddAttribute(29, CssScope);
			header.OpenElement(30, "span");
			header.AddAttribute(31, CssScope);
			header.AddContent(32, exerciseNumber);
			header.CloseElement();
			header.CloseElement();
			header.AddMarkupContent(33, "\r\n\t\t\t\t\t\t\t\t\t\t\t\t");
			header.OpenElement(34, "h3");
			header.AddAttribute(35, CssScope);
			header.AddContent(36, exerciseType.GetTranslatedName());
			header.CloseElement();
			header.CloseElement();

			if (TrainingProgramMode)
			{
				header.OpenElement(37, "div");
				header.AddAttribute(38, "class", "training-program-wrapper");
				header.AddAttribute(39, CssScope);
				header.OpenElement(40, "div");
				header.AddAttribute(41, CssScope);

				// The level image is added only when there is a program entry with a level; the
				// strong text below is still emitted and may be empty.
				if (currentTrainingProgram?.ExerciseLevelId != null)
				{
					header.OpenElement(42, "img");
					header.AddAttribute(43, "class", "exercise-img");
					header.AddAttribute(44, "alt", currentTrainingProgram?.ExerciseLevelId.GetAltTextImageLevel());
					header.AddAttribute(45, "src", GetComponentFilePath("Images/" + currentTrainingProgram?.ExerciseLevelId.ImageNameByExerciseLevel()));
					header.AddAttribute(46, CssScope);
					header.CloseElement();
				}

				header.CloseElement();
				header.AddMarkupContent(47, "\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t");
				header.OpenElement(48, "span");
				header.AddAttribute(49, CssScope);
				header.OpenElement(50, "strong");
				header.AddAttribute(51, CssScope);
				// The null-conditional operator skips the whole chain when there is no program
				// entry, so AddContent receives null and writes nothing.
				header.AddContent(52, currentTrainingProgram?.ExerciseLevelId.TrainingProgramHowToPerformText());
				header.CloseElement();
				header.CloseElement();
				header.CloseElement();
			}

			header.CloseElement();
		}

		private void BuildPanelDetails(RenderTreeBuilder details, DizzinessTestExercisesType exerciseType, TrainingProgram? currentTrainingProgram)
		{
			details.OpenElement(56, "h4");
			details.AddAttribute(57, CssScope);
			details.AddContent(58, GetTranslation[Translation.HowToDoTheExercise]);
			details.CloseElement();
			details.AddMarkupContent(59, "\r\n\t\t\t\t\t\t\t\t\t");
			// Wrapping the description in MarkupString inserts it as HTML instead of escaped text.
			details.AddContent(60, new MarkupString(exerciseType.GetDescriptionWithoutList()));

			if (TrainingProgramMode)
			{
				details.OpenElement(61, "p");
				details.AddAttribute(62, CssScope);
				details.AddContent(63, currentTrainingProgram?.ExerciseLevelId.GetSafetyText());
				details.CloseElement();
			}

			details.OpenElement(64, "h5");
			details.AddAttribute(65, CssScope);
			details.AddContent(66, GetTranslation[Translation.SeeVideoOfTheExercise]);
			details.CloseElement();
			details.AddMarkupContent(67, "\r\n\t\t\t\t\t\t\t\t\t");
			details.OpenElement(68, "div");
			details.AddAttribute(69, "class", "video-player");
			details.AddAttribute(70, CssScope);
			details.OpenComponent<VideoComponent>(71);
			// The video source is GetComponentFilePath applied to the Videos folder plus the file
			// name mapped from the exercise type.
			details.AddAttribute(72, "Path", GetComponentFilePath("Videos/" + exerciseType.GetVideoByExerciseType()));
			details.CloseComponent();
			details.CloseElement();
		}
	}
}
