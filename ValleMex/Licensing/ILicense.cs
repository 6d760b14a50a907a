/*
 * Exposes a license's key, status, expiry, type and minute difference as text. It also validates a
 * key, asynchronously by default, through a bool-carrying event or an optional callback.
 */
using System;

namespace ValleMex.Licensing
{
	public interface ILicense
	{
		string Value
		{
			get;
		}

		LicenseStatus Status
		{
			get;
		}

		DateTime ExpirationDate
		{
			get;
		}

		LicenseType Type
		{
			get;
		}

		string DiffInMin
		{
			get;
		}

		event Action<bool> ValidateComplete;

		void Validate(string license, bool async = true, Action<bool> OnValidateComplete = null);
	}
}
