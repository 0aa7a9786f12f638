using System.Resources;

namespace DizzyApp.Translations.Resources
{
	/// <summary>
	/// The keys of Translation.resx beside this file. The resource is embedded under this class's
	/// full name, which is where IStringLocalizer&lt;Translation&gt; looks for it.
	/// </summary>
	public class Translation
	{
		internal static readonly ResourceManager ResourceManager = new(typeof(Translation).FullName!, typeof(Translation).Assembly);

		public const string AnswerHowDizzy = nameof(AnswerHowDizzy);
		public const string Back = nameof(Back);
		public const string DizzinessExperienced = nameof(DizzinessExperienced);
		public const string HowToDoTheExercise = nameof(HowToDoTheExercise);
		public const string InstructionsBeforeExercise = nameof(InstructionsBeforeExercise);
		public const string Next = nameof(Next);
		public const string NextTask = nameof(NextTask);
		public const string ReadMore = nameof(ReadMore);
		public const string SeeVideoOfTheExercise = nameof(SeeVideoOfTheExercise);
		public const string VideoPathIsEmpty = nameof(VideoPathIsEmpty);
	}
}
