using System.Threading.Tasks;
using DizzyApp.Translations.Resources;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Vidazor;

namespace DizzyApp.Components.Shared
{
	public partial class VideoComponent : BaseComponent
	{
		/// <summary>
		/// Captured from the rendered player; stays null until the first render with a non-empty
		/// Path, so Pause throws if called before that.
		/// </summary>
		private VidazorVideo? _video;

		/// <summary>
		/// The Path that the player last rendered with.
		/// </summary>
		private string? _loadedPath;

		[Parameter]
		public string? Path { get; set; }
		[Parameter]
		public string? Thumbnail { get; set; }
		[Parameter]
		public bool ShouldAutoPlay { get; set; }
		[Inject]
		private ILogger<VideoComponent> Logger { get; set; } = default!;
		[Inject]
		private IStringLocalizer<Translation> GetTranslation { get; set; } = default!;

		public void Pause()
		{
			_video!.Pause();
		}

		protected override void OnParametersSet()
		{
			StateHasChanged();
		}

		/// <summary>
		/// When Path changes on an already rendered player, Load makes the video element pick up
		/// the new source instead of keeping the old one. It runs after the render that puts the new
		/// source in the element, and only for a new Path, so a parent render doesn't restart playback.
		/// </summary>
		protected override async Task OnAfterRenderAsync(bool firstRender)
		{
			var pathChanged = Path != _loadedPath;
			_loadedPath = Path;

			if (!firstRender && pathChanged && _video != null && !string.IsNullOrEmpty(Path))
				await _video.Load();
		}

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			// An empty or null Path renders a localized message and no player, so _video keeps its
			// previous value.
			if (string.IsNullOrEmpty(Path))
			{
				builder.OpenElement(0, "p");
				builder.AddContent(1, GetTranslation[Translation.VideoPathIsEmpty]);
				builder.CloseElement();
				return;
			}

			// Autoplay is paired with muted, since browsers generally refuse to autoplay videos
			// with sound.
			if (ShouldAutoPlay)
			{
				builder.OpenComponent<VidazorVideo>(2);
				builder.AddAttribute(3, "poster", Thumbnail);
				builder.AddAttribute(4, "autoplay", true);
				builder.AddAttribute(5, "muted", true);
				builder.AddAttribute(6, "playsinline", true);
				builder.AddAttribute(7, "class", "w-100");
				builder.AddAttribute(8, "style", "width: 100%;");
				builder.AddAttribute(9, "controls", "controls");
				builder.AddAttribute(10, "ChildContent", (RenderFragment)(source =>
				{
					source.OpenElement(11, "source");
					source.AddAttribute(12, "src", Path);
					source.AddAttribute(13, "type", "video/mp4");
					source.CloseElement();
				}));
				builder.AddComponentReferenceCapture(14, video => _video = (VidazorVideo)video);
				builder.CloseComponent();
				return;
			}

			// Distinct sequence numbers from the autoplay branch let the diff treat the two
			// players as different elements when ShouldAutoPlay flips.
			builder.OpenComponent<VidazorVideo>(15);
			builder.AddAttribute(16, "poster", Thumbnail);
			builder.AddAttribute(17, "playsinline", true);
			builder.AddAttribute(18, "class", "w-100");
			builder.AddAttribute(19, "style", "width: 100%;");
			builder.AddAttribute(20, "controls", "controls");
			builder.AddAttribute(21, "ChildContent", (RenderFragment)(source =>
			{
				source.OpenElement(22, "source");
				source.AddAttribute(23, "src", Path);
				source.AddAttribute(24, "type", "video/mp4");
				source.CloseElement();
			}));
			builder.AddComponentReferenceCapture(25, video => _video = (VidazorVideo)video);
			builder.CloseComponent();
		}
	}
}
