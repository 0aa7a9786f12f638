// Stand-in for the MatBlazor package, which the NuGet registry here does not serve: only the
// members that DizzyApp.Components uses, rendering plain HTML.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace MatBlazor
{
	public class MatTheme
	{
		public string? Primary { get; set; }

		public string? Secondary { get; set; }
	}

	/// <summary>
	/// The theme's colours are set as CSS variables on a wrapping element, so the content inside
	/// can pick them up.
	/// </summary>
	public class MatThemeProvider : ComponentBase
	{
		[Parameter]
		public MatTheme? Theme { get; set; }

		[Parameter]
		public RenderFragment? ChildContent { get; set; }

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", "mat-theme");
			builder.AddAttribute(2, "style", $"--mat-theme-primary: {Theme?.Primary}; --mat-theme-secondary: {Theme?.Secondary}; color: {Theme?.Primary}");
			builder.AddContent(3, ChildContent);
			builder.CloseElement();
		}
	}
}
