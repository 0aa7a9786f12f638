// Stand-in for the MatBlazor package, which the NuGet registry here does not serve: only the
// members that DizzyApp.Components uses, rendering plain HTML.
using System.Globalization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace MatBlazor
{
	public class MatProgressBar : ComponentBase
	{
		/// <summary>
		/// The fraction done, from 0 to 1.
		/// </summary>
		[Parameter]
		public double Progress { get; set; }

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, "progress");
			builder.AddAttribute(1, "class", "mat-progress-bar");
			builder.AddAttribute(2, "max", "1");
			builder.AddAttribute(3, "value", Progress.ToString(CultureInfo.InvariantCulture));
			builder.CloseElement();
		}
	}
}
