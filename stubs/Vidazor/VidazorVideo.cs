// Stand-in for the Vidazor package, which the NuGet registry here does not serve: only the
// members that DizzyApp.Components uses, rendering a plain <video>.
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

namespace Vidazor
{
	public class VidazorVideo : ComponentBase
	{
		// Blazor binds the last name in the path as "this", so these call the element's own
		// HTMLMediaElement methods with no script of their own.
		private const string LoadFunction = "HTMLMediaElement.prototype.load.call";
		private const string PauseFunction = "HTMLMediaElement.prototype.pause.call";

		private ElementReference _element;
		private bool _loadPending;

		[Inject]
		private IJSRuntime JsRuntime { get; set; } = default!;

		[Parameter]
		public RenderFragment? ChildContent { get; set; }

		[Parameter(CaptureUnmatchedValues = true)]
		public Dictionary<string, object>? Attributes { get; set; }

		/// <summary>
		/// Runs after the next render, so that the element loads the sources that render puts in it.
		/// </summary>
		public void Load() => _loadPending = true;

		public ValueTask Pause() => JsRuntime.InvokeVoidAsync(PauseFunction, _element);

		protected override async Task OnAfterRenderAsync(bool firstRender)
		{
			if (!_loadPending)
				return;
			_loadPending = false;
			await JsRuntime.InvokeVoidAsync(LoadFunction, _element);
		}

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, "video");
			builder.AddMultipleAttributes(1, Attributes);
			builder.AddElementReferenceCapture(2, element => _element = element);
			builder.AddContent(3, ChildContent);
			builder.CloseElement();
		}
	}
}
