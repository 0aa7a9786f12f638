/*
 * Renders a MatButtonLink inside the navigation theme that points to Href and is labelled with
 * DisplayName. Its icon comes from GetIcon, which falls back to a forward arrow when Icon is null
 * or empty.
 */
using DizzyApp.Translations.Resources;
using MatBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;

namespace DizzyApp.Components.Shared
{
    public partial class NavigationButton : BaseComponent
    {

		[Parameter]
		public string? Href { get; set; }

		[Parameter]
		public string? DisplayName { get; set; }

		[Parameter]
		public string? Icon { get; set; }

		/// <summary>
		/// An empty string counts as unset too, so passing an empty Icon cannot remove the icon;
		/// the arrow is shown instead.
		/// </summary>
		private string GetIcon()
		{
			if (!string.IsNullOrEmpty(Icon))
				return Icon;
			
			return MatIconNames.Arrow_forward;
		}

		[Inject]
		private IStringLocalizer<Translation> GetTranslation { get; set; } = default!;

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", "navigation");
			builder.AddAttribute(2, "b-vhtdkmxma2");
			builder.OpenComponent<MatThemeProvider>(3);
			builder.AddAttribute(4, "Theme", NavigationTheme);
			builder.AddAttribute(5, "ChildContent", (RenderFragment)(theme =>
			{
				theme.OpenComponent<MatButtonLink>(6);
				theme.AddAttribute(7, "Icon", GetIcon());
				theme.AddAttribute(8, "Href", Href);
				theme.AddAttribute(9, "ChildContent", (RenderFragment)(content => content.AddContent(10, DisplayName)));
				theme.CloseComponent();
			}));
			builder.CloseComponent();
			builder.CloseElement();
		}
    }
}
