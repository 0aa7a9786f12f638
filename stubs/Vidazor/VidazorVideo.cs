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
		private ElementReference _element;

		[Inject]
		private IJSRuntime JsRuntime { get; set; } = default!;

		[Parameter]
		public RenderFragment? ChildContent { get; set; }

		[Parameter(CaptureUnmatchedValues = true)]
		public Dictionary<string, object>? Attributes { get; set; }

		public Task Load() => CallElementAsync("load");

		public Task Pause() => CallElementAsync("pause");

		protected override async Task OnAfterRenderAsync(bool firstRender)
		{
			// A muted attribute set after the element is made does not mute it, and browsers only
			// autoplay muted videos: the property has to be set, and the element loaded again in
			// case it refused to autoplay before that.
			if (firstRender && Attributes?.TryGetValue("muted", out var muted) == true && muted is true)
			{
				await JsRuntime.InvokeVoidAsync("Reflect.set", _element, "muted", true);
				await Load();
			}
		}

		/// <summary>
		/// Object(element) hands the element back as a JS object, whose own methods can be called.
		/// </summary>
		private async Task CallElementAsync(string method)
		{
			await using var element = await JsRuntime.InvokeAsync<IJSObjectReference>("Object", _element);
			await element.InvokeVoidAsync(method);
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
