/*
 * Declares an injected localizer for the Translation resources, and suppresses the analyzer rule
 * that the class name must match the underscored file name.
 */
using System.Diagnostics.CodeAnalysis;
using DizzyApp.Translations.Resources;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components;

namespace DizzyApp.Components
{
	[SuppressMessage("csharpsquid", "S101:Class name Imports does not match file name _Imports")]
    public class _Imports
    {
        [Inject]

        private IStringLocalizer<Translation> GetTranslation { get; set; }
    }
}
