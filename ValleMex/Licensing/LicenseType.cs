/*
 * The license kinds reported through ILicense.Type, including trial and unknown states.
 */
namespace ValleMex.Licensing
{
	public enum LicenseType
	{
		Basic,
		Pro,
		Unknown,
		FreeTrial,
		FreeTrialPeriodExpired
	}
}
