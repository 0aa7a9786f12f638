/*
 * Renders the navigation button of a weekly task step, and only while the view model reports the
 * weekly task flow. Before the last step it shows a raised "next" MatButton; on the last step it
 * shows a link back to participant/weeklytask instead. On initialization it subscribes to the view
 * model's PropertyChanged so any change re-renders, then calls SetPosition and then
 * SetStepComplete, and Dispose removes that handler. A click awaits the parent's OnClick,
 * validates the cascaded EditContext if there is one, navigates to the next step's path, and only
 * then advances the view model.
 */
using DizzyApp.Components.Shared;
using DizzyApp.ViewModels.Interfaces;
using MatBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using DizzyApp.Translations.Resources;

namespace DizzyApp.Components.StudyParticipants.WeeklyTask
{
    public class WeeklyTaskNavigation : BaseComponent, IDisposable
    {
        private const string ButtonStyle = "display: flex; width: 100%";

        [Inject]
        NavigationManager _navigationManager { get; set; }

        [Inject]
        IWeeklyTaskViewModel _weeklyTaskVm { get; set; }

        [Parameter]
        public EventCallback<string> OnClick { get; set; }

        [CascadingParameter]
        private EditContext EditContext { get; set; }

        /// <summary>
        /// Both button kinds receive this type; the default keeps a click from submitting an
        /// enclosing form.
        /// </summary>
        [Parameter]
        public string ButtonType { get; set; } = "button";

        [Inject]
        private IStringLocalizer<Translation> GetTranslation { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!_weeklyTaskVm.IsInWeeklyTaskFlow)
                return;

            // The return at the end of this branch means exactly one of the two buttons is ever
            // rendered.
            if (!_weeklyTaskVm.IsLastStep)
            {
                builder.OpenComponent<MatButton>(0);
                builder.AddAttribute(1, "Style", ButtonStyle);
                builder.AddAttribute(2, "Type", ButtonType);
                builder.AddAttribute(3, "Class", "normal");
                builder.AddAttribute(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, NavigateToNextView));
                builder.AddAttribute(5, "Raised", true);
                builder.AddAttribute(6, "ChildContent", (RenderFragment)(childBuilder =>
                    childBuilder.AddContent(7, GetTranslation[Translation.NextTask].Value)));
                builder.CloseComponent();
                return;
            }

            builder.OpenComponent<MatButtonLink>(8);
            builder.AddAttribute(9, "type", ButtonType);
            builder.AddAttribute(10, "Style", ButtonStyle);
            builder.AddAttribute(11, "Href", "participant/weeklytask");
            builder.AddAttribute(12, "Class", "normal");
            builder.AddAttribute(13, "Raised", true);
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(childBuilder =>
                childBuilder.AddContent(15, GetTranslation[Translation.Back].Value)));
            builder.CloseComponent();
        }

        public void Dispose()
        {
            // Without this, the view model's event would keep calling StateHasChanged on a
            // disposed component.
            _weeklyTaskVm.PropertyChanged -= UpdateView;
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();

            _weeklyTaskVm.PropertyChanged += UpdateView;
            _weeklyTaskVm.SetPosition();
            _weeklyTaskVm.SetStepComplete();
        }

        private void UpdateView(object sender, PropertyChangedEventArgs e)
        {
            StateHasChanged();
        }

        private async Task NavigateToNextView()
        {
            // The callback is awaited, so work such as saving the step's answers has finished
            // before validation and navigation happen.
            await OnClick.InvokeAsync();

            // With no EditContext cascaded, validation is skipped; a failed validation returns and
            // the user stays on the step.
            if (EditContext is not null && !EditContext.Validate())
            {
                return;
            }

            // The URL is built before GoToNextStep runs, from the current values: position 2 gives
            // "?step=3".
            _navigationManager.NavigateTo($"{_weeklyTaskVm.NextStepPath}?step={_weeklyTaskVm.CurrentStepPosition + 1}");
            _weeklyTaskVm.GoToNextStep();
        }
    }
}
