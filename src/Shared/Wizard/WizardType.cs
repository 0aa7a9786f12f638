/*
 * Two wizard kinds, DizzinessTest and DizzinessSchoolDetail.
 */
namespace DizzyApp.Components.Shared.Wizard
{
	public enum WizardType
	{
		DizzinessTest,
		DizzinessSchoolDetail
	}
}
