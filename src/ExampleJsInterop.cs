/*
 * Extension on IJSRuntime that calls the page function exampleJsFunctions.showPrompt with a
 * message and returns its result as a string.
 */
using Microsoft.JSInterop;
using System.Threading.Tasks;

namespace DizzyApp.Components
{
    public static class ExampleJsInterop
    {
        public static ValueTask<string> Prompt(this IJSRuntime jsRuntime, string message)
            => jsRuntime.InvokeAsync<string>("exampleJsFunctions.showPrompt", message);
    }
}
