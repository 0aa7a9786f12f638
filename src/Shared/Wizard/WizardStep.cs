/*
 * A wizard step that renders its content only while the cascaded Wizard names it as its
 * ActiveStep; at any other time it renders nothing.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DizzyApp.Components.Shared.Wizard
{
	public class WizardStep : ComponentBase
	{
		public enum WizardStepType
		{
			Normal,
			DizzinessTestEvaluation
		}

		[CascadingParameter]
		protected internal Wizard Parent { get; set; } = default!;

		[Parameter]
		public string? Name { get; set; }

		[Parameter]
		public bool HideWizardButtons { get; set; }

		[Parameter]
		public WizardStepType StepType { get; set; }

		[Parameter]
		public RenderFragment? ChildContent { get; set; }

		/// <summary>
		/// Steps register with the Wizard as they are initialized; without a cascaded Wizard,
		/// Parent is null and this call throws.
		/// </summary>
		protected override void OnInitialized() =>
			Parent.AddStep(this);

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			if (Parent.ActiveStep == this)
				builder.AddContent(0, ChildContent);
		}
	}
}
