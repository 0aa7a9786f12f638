/*
 * Turns exercise enums into display texts and media file names. Each method builds a key or file
 * name from the member name, and the texts are looked up in the Translation resources; a key with
 * no resource text comes back as the key itself.
 */
using System;
using DizzyApp.Core.Enumerations;
using DizzyApp.Translations.Resources;

namespace DizzyApp.Core.Extensions
{
	/// <summary>
	/// Texts come from the Translation resources under "{enum type}_{member}" or
	/// "{kind}_{member}" keys; file names follow the member names.
	/// </summary>
	public static class EnumDisplayNameExtension
	{
		public static string GetTranslatedName(this Enum value) =>
			Text($"{value.GetType().Name}_{value}");

		/// <summary>
		/// The plain description is followed directly by the step list, with nothing placed between
		/// them.
		/// </summary>
		public static string GetDescription(this DizzinessTestExercisesType exerciseType) =>
			GetDescriptionWithoutList(exerciseType) + Text($"Steps_{exerciseType}");

		public static string GetDescriptionWithoutList(this DizzinessTestExercisesType exerciseType) =>
			Text($"Description_{exerciseType}");

		public static string GetVideoByExerciseType(this DizzinessTestExercisesType exerciseType) =>
			$"{exerciseType}.mp4";

		public static string ImageNameByExerciseLevel(this ExerciseLevel level) =>
			$"{level}.png";

		public static string GetAltTextImageLevel(this ExerciseLevel level) =>
			Text($"AltText_{level}");

		public static string DizzinessTestHowToPerformText(this ExerciseLevel level) =>
			Text($"DizzinessTestHowTo_{level}");

		public static string TrainingProgramHowToPerformText(this ExerciseLevel level) =>
			Text($"TrainingProgramHowTo_{level}");

		public static string GetSafetyText(this ExerciseLevel level) =>
			Text($"Safety_{level}");

		/// <summary>
		/// For example, a missing AltText_Hard entry yields the text AltText_Hard.
		/// </summary>
		private static string Text(string key) =>
			Translation.ResourceManager.GetString(key) ?? key;
	}
}
