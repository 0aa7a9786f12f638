/*
 * Renders the evaluation view for one dizziness test. The render tree is built by hand, in this
 * order: a title from the exercise type, an instruction block with an image and how-to text chosen
 * by exercise level, a collapsible panel with the exercise description and video, and a radio
 * group for the experienced dizziness level. BuildHowToPanel and BuildDizzinessLevelOptions are
 * handed to MatBlazor components as child-content fragments, so they run when those components
 * render their content. The radio group reads and writes Test.ExperiencedDizzinessLevelInt.
 */
using System;
using System.Linq.Expressions;
using DizzyApp.Components.Shared;
using DizzyApp.Core.Enumerations;
using DizzyApp.Core.Extensions;
using DizzyApp.Core.Models;
using DizzyApp.Translations.Resources;
using MatBlazor;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DizzyApp.Components.StudyParticipants.DizzinessTest
{
    public class DizzinessTestEvaluation : BaseComponent
    {
        /// <summary>
        /// Attribute name added with no value to every plain HTML element this class emits,
        /// including those inside the panel fragments and the option rows; the Mat components
        /// themselves are not given it.
        /// </summary>
        private const string ScopeAttribute = "b-cq2wuy9m69";

        /// <summary>
        /// Must be set before rendering, because BuildRenderTree reads Test.ExerciseTypeId at its
        /// first content step and the fragments read Test again when they render.
        /// </summary>
        [Parameter]
        public Core.Models.DizzinessTest Test
        {
            get;
            set;
        }

        /// <summary>
        /// Supplies the heading and instruction texts by resource key; .Value takes the localized
        /// string from each lookup.
        /// </summary>
        [Inject]
        private IStringLocalizer<Translation> GetTranslation { get; set; }

        /// <summary>
        /// Sequence numbers are literals that are unique across this class, helper fragments
        /// included, so the renderer can match frames between renders. Numbers 28 to 45 and 63 to
        /// 68 belong to the helpers, which is why the numbering jumps from 27 to 46 here.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "h2");
            builder.AddAttribute(1, ScopeAttribute);
            builder.AddContent(2, EnumDisplayNameExtension.GetTranslatedName(Test.ExerciseTypeId));
            builder.CloseElement();
            builder.AddMarkupContent(3, "\r\n");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "style", "margin-top: 20px;");
            builder.AddAttribute(6, ScopeAttribute);
            builder.OpenElement(7, "h3");
            builder.AddAttribute(8, ScopeAttribute);
            builder.AddContent(9, GetTranslation[Translation.InstructionsBeforeExercise].Value);
            builder.CloseElement();
            builder.AddMarkupContent(10, "\r\n\t");
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "style", "margin-bottom: 20px;");
            builder.AddAttribute(13, "class", "display-flex-center-items");
            builder.AddAttribute(14, ScopeAttribute);
            builder.OpenElement(15, "img");
            builder.AddAttribute(16, "class", "exercise-img");
            builder.AddAttribute(17, "alt", Test == null ? null : EnumDisplayNameExtension.GetAltTextImageLevel(Test.ExerciseLevelId));
            // The image file name is chosen by exercise level, prefixed with Images/ and passed
            // through GetComponentFilePath from the base class.
            builder.AddAttribute(18, "src", GetComponentFilePath("Images/" + EnumDisplayNameExtension.ImageNameByExerciseLevel(Test.ExerciseLevelId)));
            builder.AddAttribute(19, ScopeAttribute);
            builder.CloseElement();
            builder.AddMarkupContent(20, "\r\n\t\t");
            builder.OpenElement(21, "span");
            builder.AddAttribute(22, "class", "translated");
            builder.AddAttribute(23, ScopeAttribute);
            builder.AddContent(24, EnumDisplayNameExtension.DizzinessTestHowToPerformText(Test.ExerciseLevelId));
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(25, "\r\n\r\n");

            builder.OpenComponent<MatAccordion>(26);
            // The method group is cast to RenderFragment so the accordion runs it when it renders
            // its child content.
            builder.AddAttribute(27, "ChildContent", (RenderFragment)BuildHowToPanel);
            builder.CloseComponent();
            builder.AddMarkupContent(46, "\r\n");

            builder.OpenElement(47, "div");
            builder.AddAttribute(48, "style", "margin-top: 20px;");
            builder.AddAttribute(49, ScopeAttribute);
            builder.OpenElement(50, "h3");
            builder.AddAttribute(51, "class", "above-select-header");
            builder.AddAttribute(52, ScopeAttribute);
            builder.AddContent(53, GetTranslation[Translation.DizzinessExperienced].Value);
            builder.CloseElement();
            builder.AddMarkupContent(54, "\r\n\t");
            builder.OpenElement(55, "div");
            builder.AddAttribute(56, "class", "evaluation-select");
            builder.AddAttribute(57, ScopeAttribute);
            builder.OpenComponent<MatRadioGroup<int?>>(58);
            // Value, ValueChanged and ValueExpression together make a two-way binding: the group
            // shows the stored level, the callback stores the chosen one, and the expression names
            // the bound field for forms and validation.
            builder.AddAttribute(59, "Value", Test.ExperiencedDizzinessLevelInt);
            // The callback is created with this as its receiver, so this component re-renders
            // after a level is picked.
            builder.AddAttribute(60, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => Test.ExperiencedDizzinessLevelInt = value));
            builder.AddAttribute(61, "ValueExpression", (Expression<Func<int?>>)(() => Test.ExperiencedDizzinessLevelInt));
            builder.AddAttribute(62, "ChildContent", (RenderFragment)BuildDizzinessLevelOptions);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Builds one expansion panel. Its summary shows the how-to heading, and its details show
        /// the exercise description and video, both chosen by Test.ExerciseTypeId.
        /// </summary>
        private void BuildHowToPanel(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MatExpansionPanel>(28);
            builder.AddAttribute(29, "ChildContent", (RenderFragment)(panel =>
            {
                panel.OpenComponent<MatExpansionPanelSummary>(30);
                panel.AddAttribute(31, "ChildContent", (RenderFragment)(summary =>
                {
                    summary.OpenComponent<MatExpansionPanelHeader>(32);
                    summary.AddAttribute(33, "Style", "flex-basis: 100%");
                    summary.AddAttribute(34, "ChildContent", (RenderFragment)(header =>
                    {
                        header.OpenElement(35, "h3");
                        header.AddAttribute(36, "class", "no-bottom-margin");
                        header.AddAttribute(37, ScopeAttribute);
                        header.AddContent(38, GetTranslation[Translation.HowToDoTheExercise].Value);
                        header.CloseElement();
                    }));
                    summary.CloseComponent();
                }));
                panel.CloseComponent();
                panel.AddMarkupContent(39, "\r\n\t\t");
                panel.OpenComponent<MatExpansionPanelDetails>(40);
                panel.AddAttribute(41, "ChildContent", (RenderFragment)(details =>
                {
                    // The cast to MarkupString inserts the description as raw HTML instead of
                    // escaped text.
                    details.AddContent(42, (MarkupString)EnumDisplayNameExtension.GetDescription(Test.ExerciseTypeId));
                    details.AddMarkupContent(43, "\r\n\t\t\t");
                    details.OpenComponent<VideoComponent>(44);
                    details.AddAttribute(45, "Path", GetComponentFilePath("Videos/" + EnumDisplayNameExtension.GetVideoByExerciseType(Test.ExerciseTypeId)));
                    details.CloseComponent();
                }));
                panel.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Emits one radio button for each ExperiencedDizzinessLevel member, in the ascending value
        /// order that Enum.GetValues returns. Each button's value is the member cast to int, to
        /// match the group's int? type; for example, picking a member with value 2 stores 2. Every
        /// pass reuses sequence numbers 63 to 68, which the renderer treats as repeated frames from
        /// one code location.
        /// </summary>
        private static void BuildDizzinessLevelOptions(RenderTreeBuilder builder)
        {
            foreach (ExperiencedDizzinessLevel dizzinessLevel in Enum.GetValues(typeof(ExperiencedDizzinessLevel)))
            {
                builder.OpenElement(63, "div");
                builder.AddAttribute(64, ScopeAttribute);
                builder.OpenComponent<MatRadioButton<int?>>(65);
                builder.AddAttribute(66, "Value", (int)dizzinessLevel);
                builder.AddAttribute(67, "ChildContent", (RenderFragment)(label =>
                {
                    // Each label lambda captures the dizzinessLevel of its own pass, because
                    // foreach declares a fresh variable for each iteration.
                    label.AddContent(68, EnumDisplayNameExtension.GetTranslatedName(dizzinessLevel));
                }));
                builder.CloseComponent();
                builder.CloseElement();
            }
        }
    }
}
