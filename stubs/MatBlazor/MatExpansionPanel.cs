// Stand-in for the MatBlazor package, which the NuGet registry here does not serve: only the
// members that DizzyApp.Components uses, rendering plain HTML.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace MatBlazor
{
	public abstract class MatContainer : ComponentBase
	{
		[Parameter]
		public RenderFragment? ChildContent { get; set; }

		[Parameter]
		public string? Style { get; set; }

		protected void BuildDiv(RenderTreeBuilder builder, string cssClass, bool hidden = false, EventCallback<MouseEventArgs>? onClick = null)
		{
			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", cssClass);
			builder.AddAttribute(2, "style", Style);
			builder.AddAttribute(3, "hidden", hidden);
			if (onClick is { } click)
				builder.AddAttribute(4, "onclick", click);
			builder.AddContent(5, ChildContent);
			builder.CloseElement();
		}
	}

	public class MatAccordion : MatContainer
	{
		protected override void BuildRenderTree(RenderTreeBuilder builder) =>
			BuildDiv(builder, "mat-accordion");
	}

	/// <summary>
	/// Starts closed; its summary opens and closes it, and its details show only while open.
	/// </summary>
	public class MatExpansionPanel : MatContainer
	{
		public bool Expanded { get; private set; }

		internal void Toggle()
		{
			Expanded = !Expanded;
			StateHasChanged();
		}

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<CascadingValue<MatExpansionPanel>>(0);
			builder.AddAttribute(1, "Value", this);
			builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => BuildDiv(content, "mat-expansion-panel")));
			builder.CloseComponent();
		}
	}

	public class MatExpansionPanelSummary : MatContainer
	{
		[CascadingParameter]
		public MatExpansionPanel Panel { get; set; } = default!;

		protected override void BuildRenderTree(RenderTreeBuilder builder) =>
			BuildDiv(builder, "mat-expansion-panel-summary", onClick: EventCallback.Factory.Create<MouseEventArgs>(this, Panel.Toggle));
	}

	public class MatExpansionPanelHeader : MatContainer
	{
		protected override void BuildRenderTree(RenderTreeBuilder builder) =>
			BuildDiv(builder, "mat-expansion-panel-header");
	}

	public class MatExpansionPanelDetails : MatContainer
	{
		[CascadingParameter]
		public MatExpansionPanel Panel { get; set; } = default!;

		protected override void BuildRenderTree(RenderTreeBuilder builder) =>
			BuildDiv(builder, "mat-expansion-panel-details", hidden: !Panel.Expanded);
	}
}
