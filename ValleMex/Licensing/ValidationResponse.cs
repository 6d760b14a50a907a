/*
 * Plain result holder for a validation: two flags, type text, expiry and minute difference as
 * text.
 */
using System;

namespace ValleMex.Licensing
{
	public struct ValidationResponse
	{
		public bool Valid;

		public bool Expired;

		public string Type;

		public DateTime ExpireDate;

		public string diffInMin;
	}
}
