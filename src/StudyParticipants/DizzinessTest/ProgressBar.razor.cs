/*
 * Draws a numbered progress row for the dizziness test: one span for each step of the cascaded
 * Wizard whose type is DizzinessTestEvaluation, with divider divs between them, inside nested
 * "exercise" and "progress" divs. GetClass compares each span's number with the wizard's
 * ActiveStepIx to mark one span "active". The same scope attribute goes on every element,
 * including the raw divider markup, so styles matched on it reach all of them.
 */
using DizzyApp.Components.Shared.Wizard;
using DizzyApp.Translations.Resources;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System.Linq;

namespace DizzyApp.Components.StudyParticipants.DizzinessTest
{
    public class ProgressBar : ComponentBase
    {
        private const string ScopeAttribute = "b-18kqjf79gg";

        [CascadingParameter]
        public Wizard Wizard { get; set; }

        [Inject]
        private IStringLocalizer<Translation> GetTranslation { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "exercise");
            builder.AddAttribute(2, ScopeAttribute);
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "progress");
            builder.AddAttribute(5, ScopeAttribute);

            var evaluationSteps = Wizard.Steps
                .Where(p => p.StepType == WizardStep.WizardStepType.DizzinessTestEvaluation)
                .ToList();

            // With 3 evaluation steps this emits 1, divider, 2, divider, 3, and the break skips
            // the divider after the last span; with none, the progress div stays empty.
            for (var i = 1; i < evaluationSteps.Count + 1; i++)
            {
                // Sequence numbers 6 to 10 repeat on each pass because they mark source positions,
                // not items.
                builder.OpenElement(6, "span");
                builder.AddAttribute(7, "class", GetClass(i));
                builder.AddAttribute(8, ScopeAttribute);
                builder.AddContent(9, i);
                builder.CloseElement();

                if (i == evaluationSteps.Count)
                    break;

                builder.AddMarkupContent(10, $"<div class=\"divider\" {ScopeAttribute}></div>");
            }

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Span i is active when i - 1 equals ActiveStepIx, so index 2 marks span 3; any other span
        /// gets an empty class.
        /// </summary>
        private string GetClass(int i)
        {
            var wizardClass = "";
            if (i == 1 && Wizard.ActiveStepIx == 0)
                wizardClass = "active";
            else if (i - 1 == Wizard.ActiveStepIx)
                wizardClass = "active";
            return wizardClass;
        }
    }
}
