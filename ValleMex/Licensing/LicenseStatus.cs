/*
 * The four states a license can report through ILicense.Status.
 */
namespace ValleMex.Licensing
{
	public enum LicenseStatus
	{
		Valid,
		Expired,
		Invalid,
		Disabled
	}
}
