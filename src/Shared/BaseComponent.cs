using MatBlazor;
using Microsoft.AspNetCore.Components;

namespace DizzyApp.Components.Shared
{
	public class BaseComponent : ComponentBase
	{
		protected MatTheme NavigationTheme { get; } = new MatTheme { Primary = "#1d4f91", Secondary = "#ffffff" };

		protected MatTheme DangerTheme { get; } = new MatTheme { Primary = "#b00020", Secondary = "#ffffff" };

		/// <summary>
		/// Files under this library's wwwroot are served to the app as static web assets at
		/// _content/{assembly name}/.
		/// </summary>
		protected string GetComponentFilePath(string path) =>
			"_content/DizzyApp.Components/" + path;
	}
}
