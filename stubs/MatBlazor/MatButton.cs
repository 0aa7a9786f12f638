// Stand-in for the MatBlazor package, which the NuGet registry here does not serve: only the
// members that DizzyApp.Components uses, rendering plain HTML.
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace MatBlazor
{
	/// <summary>
	/// Icons are plain characters, since no icon font is shipped.
	/// </summary>
	public static class MatIconNames
	{
		public const string Arrow_forward = "\u2192";
		public const string Arrow_back = "\u2190";
	}

	public abstract class MatButtonBase : ComponentBase
	{
		[Parameter]
		public string? Icon { get; set; }

		[Parameter]
		public bool Raised { get; set; }

		[Parameter]
		public string? Class { get; set; }

		[Parameter]
		public string? Style { get; set; }

		[Parameter]
		public RenderFragment? ChildContent { get; set; }

		[Parameter(CaptureUnmatchedValues = true)]
		public Dictionary<string, object>? Attributes { get; set; }

		protected abstract string ElementName { get; }

		protected abstract void AddElementAttributes(RenderTreeBuilder builder);

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, ElementName);
			builder.AddMultipleAttributes(1, Attributes);
			builder.AddAttribute(2, "class", $"mat-button{(Raised ? " mat-button--raised" : "")} {Class}");
			builder.AddAttribute(3, "style", Style);
			AddElementAttributes(builder);
			if (!string.IsNullOrEmpty(Icon))
			{
				builder.OpenElement(10, "span");
				builder.AddAttribute(11, "class", "mat-icon");
				builder.AddContent(12, Icon);
				builder.CloseElement();
			}
			builder.AddContent(13, ChildContent);
			builder.CloseElement();
		}
	}

	public class MatButton : MatButtonBase
	{
		[Parameter]
		public bool Disabled { get; set; }

		/// <summary>
		/// A plain button, so that only a button asked to submit submits its form.
		/// </summary>
		[Parameter]
		public string Type { get; set; } = "button";

		[Parameter]
		public EventCallback<MouseEventArgs> OnClick { get; set; }

		protected override string ElementName => "button";

		protected override void AddElementAttributes(RenderTreeBuilder builder)
		{
			builder.AddAttribute(4, "type", Type);
			builder.AddAttribute(5, "disabled", Disabled);
			builder.AddAttribute(6, "onclick", OnClick);
		}
	}

	public class MatButtonLink : MatButtonBase
	{
		[Parameter]
		public string? Href { get; set; }

		protected override string ElementName => "a";

		protected override void AddElementAttributes(RenderTreeBuilder builder) =>
			builder.AddAttribute(7, "href", Href);
	}
}
