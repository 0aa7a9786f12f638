using DizzyApp.Example;
using DizzyApp.Example.Components;
using DizzyApp.ViewModels.Interfaces;

var builder = WebApplication.CreateBuilder(args);
// Serves the library's files from the build output whatever the environment, as dotnet run starts it.
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
// What the library expects of the app: localization and the view models it injects.
builder.Services.AddLocalization();
builder.Services.AddScoped<ITrainingProgramViewModel, TrainingProgramViewModel>();
builder.Services.AddScoped<IWeeklyTaskViewModel, WeeklyTaskViewModel>();

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
