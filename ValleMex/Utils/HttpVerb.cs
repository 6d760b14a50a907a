/*
 * Lists the four HTTP methods GET, POST, PUT and DELETE.
 */
namespace ValleMex.Utils
{
	public enum HttpVerb
	{
		GET,
		POST,
		PUT,
		DELETE
	}
}
