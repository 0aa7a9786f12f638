/*
 * Steps a user through a sequence of steps collected in Steps through AddStep, and passes itself
 * down as a cascading value so that components in its content can reach it. SetActive updates
 * ActiveStep, ActiveStepIx and IsLastStep together and triggers a render; GoBack, GoNext and the
 * first OnAfterRender all go through it. The render shows a progress bar and the active step's
 * name, then the child content, then next, submit and back buttons whose labels and presence
 * depend on WizardType and on whether the last step is active.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DizzyApp.Components.StudyParticipants.DizzinessTest;
using DizzyApp.Translations.Resources;
using MatBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;

namespace DizzyApp.Components.Shared.Wizard
{
	public partial class Wizard : BaseComponent
	{
		[Parameter]
		public string? Id { get; set; }

		[Parameter]
		public bool HideProgressBar { get; set; }

		[Parameter]
		public WizardType WizardType { get; set; }

		[Parameter]
		public bool IsInWeeklyTaskFlow { get; set; }

		[Inject]
        private IJSRuntime JsRuntime { get; set; } = default!;

		[Parameter]
		public RenderFragment ChildContent { get; set; } = default!;

		/// <summary>
		/// Steps are kept in the order they are added, and that order defines step indices,
		/// progress and which step is last.
		/// </summary>
		protected internal List<WizardStep> Steps = new List<WizardStep>();

		[Parameter]
		public WizardStep? ActiveStep { get; set; }

		[Parameter]
		public int ActiveStepIx { get; set; }

		public bool IsLastStep { get; set; }

		public double Progress => GetProgress();

		[Inject] 
		private IStringLocalizer<Translation> GetTranslation { get; set; } = default!;

		protected internal void GoBack()
		{
			if (ActiveStepIx > 0)
				SetActive(Steps[ActiveStepIx - 1]);
		}

		/// <summary>
		/// Moves forward only when the active index is below the last index, so with three steps
		/// and index 2 it does nothing. The target is found by IndexOf on ActiveStep, not from
		/// ActiveStepIx.
		/// </summary>
		protected internal async Task GoNext(bool shouldScrollToTop = false, bool smoothScroll = false)
		{
			if (ActiveStepIx < Steps.Count - 1)
			{
				SetActive(Steps[Steps.IndexOf(ActiveStep!) + 1]);
				if (shouldScrollToTop)
				{
					// Calls a page-level JavaScript function named ScrollToTop after the step has
					// changed, passing whether to scroll smoothly.
					await JsRuntime.InvokeVoidAsync("ScrollToTop", smoothScroll);
				}
			}
		}

		protected internal void SetActive(WizardStep? step)
		{
			ActiveStep = step ?? throw new ArgumentNullException(nameof(step));
			// IndexOf returns -1 for a step that was never added through AddStep.
			ActiveStepIx = StepsIndex(step);

			if (ActiveStepIx == Steps.Count - 1) { IsLastStep = true; }
			else { IsLastStep = false; }

			StateHasChanged();
		}

		public int StepsIndex(WizardStep step) =>
			StepsIndexInternal(step);

		/// <summary>
		/// Counts the active step as done: with four steps and index 1 the bar shows (1 + 1.0) / 4
		/// = 0.5, and the last step gives 1. With no steps it returns 0 instead of dividing by
		/// zero.
		/// </summary>
		private double GetProgress()
		{
			if (Steps.Count == 0) return 0;
			return (ActiveStepIx + 1.0) / Steps.Count;
		}

		protected int StepsIndexInternal(WizardStep step)
		{
			if (step == null) throw new ArgumentNullException(nameof(step));
			return Steps.IndexOf(step);
		}

		protected internal void AddStep(WizardStep step) =>
			Steps.Add(step);

		protected override void OnAfterRender(bool firstRender)
		{
			if (firstRender)
			{
				// The first step is activated only after the first render, when steps added
				// through AddStep are expected to be present; if Steps is still empty, the
				// indexing throws.
				SetActive(Steps[0]);
				StateHasChanged();
			}
		}

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			// Cascading the Wizard instance lets components inside ChildContent receive it.
			builder.OpenComponent<CascadingValue<Wizard>>(0);
			builder.AddAttribute(1, "Value", this);
			builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
			{
				content.OpenElement(3, "div");
				content.AddAttribute(4, "id", Id);

				if (!HideProgressBar)
				{
					if (WizardType == WizardType.DizzinessTest)
					{
						content.OpenComponent<ProgressBar>(5);
						content.CloseComponent();
					}
					else
					{
						content.OpenComponent<MatThemeProvider>(6);
						content.AddAttribute(7, "Theme", DangerTheme);
						content.AddAttribute(8, "ChildContent", (RenderFragment)(theme =>
						{
							theme.OpenComponent<MatProgressBar>(9);
							theme.AddAttribute(10, "Progress", Progress);
							theme.CloseComponent();
						}));
						content.CloseComponent();
					}

					content.OpenElement(11, "h2");
					content.AddContent(12, ActiveStep?.Name);
					content.CloseElement();
				}

				content.OpenElement(13, "div");
				content.AddAttribute(14, "id", "container-fluid");
				content.AddContent(15, ChildContent);
				content.CloseElement();
				content.CloseElement();

				// Comparing to false also hides the buttons while ActiveStep is still null, as on
				// the first render before any step is activated.
				if (ActiveStep?.HideWizardButtons == false)
				{
					content.OpenElement(16, "div");
					content.AddAttribute(17, "class", "stretch-content");

					if (!IsLastStep)
					{
						string nextText = "";
						switch (WizardType)
						{
							case WizardType.DizzinessTest:
								nextText = GetTranslation[Translation.AnswerHowDizzy];
								break;
							case WizardType.DizzinessSchoolDetail:
								nextText = GetTranslation[Translation.ReadMore];
								break;
							default:
								nextText = GetTranslation[Translation.Next];
								break;
						}

						content.OpenComponent<MatButton>(18);
						content.AddAttribute(19, "Raised", true);
						content.AddAttribute(20, "Class", "normal");
						// After advancing, the next button scrolls to the top without smooth
						// scrolling.
						content.AddAttribute(21, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await GoNext(true, false)));
						content.AddAttribute(22, "ChildContent", (RenderFragment)(button => button.AddContent(23, nextText)));
						content.CloseComponent();
					}
					else
					{
						// On the last step DizzinessTest gets a submit-type button,
						// DizzinessSchoolDetail gets none, and any other WizardType throws
						// ArgumentOutOfRangeException during rendering.
						switch (WizardType)
						{
							case WizardType.DizzinessSchoolDetail:
								break;
							case WizardType.DizzinessTest:
								content.OpenComponent<MatButton>(24);
								content.AddAttribute(25, "Raised", true);
								content.AddAttribute(26, "type", "submit");
								content.AddAttribute(27, "ChildContent", (RenderFragment)(button => button.AddContent(28, "Skicka in generell.")));
								content.CloseComponent();
								break;
							default:
								throw new ArgumentOutOfRangeException();
						}
					}

					content.CloseElement();
					content.AddMarkupContent(29, "\r\n\t\t");
					content.OpenElement(30, "div");

					switch (WizardType)
					{
						case WizardType.DizzinessTest:
							content.OpenComponent<MatThemeProvider>(31);
							content.AddAttribute(32, "Theme", NavigationTheme);
							content.AddAttribute(33, "ChildContent", (RenderFragment)(theme =>
							{
								theme.OpenComponent<MatButton>(34);
								theme.AddAttribute(35, "Icon", MatIconNames.Arrow_back);
								// The back button is disabled on the first step, and GoBack also
								// does nothing at index 0.
								theme.AddAttribute(36, "Disabled", ActiveStepIx == 0);
								theme.AddAttribute(37, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
								theme.AddAttribute(38, "ChildContent", (RenderFragment)(button => button.AddContent(39, GetTranslation[Translation.Back])));
								theme.CloseComponent();
							}));
							content.CloseComponent();
							break;
						case WizardType.DizzinessSchoolDetail:
							break;
						default:
							break;
					}

					content.CloseElement();
				}
			}));
			builder.CloseComponent();
		}
	}
}
