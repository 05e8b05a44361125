/*
 * A record's outcome: sent, found on the server, or failed.
 */
namespace HeroFTP
{
	public enum LogMessageType
	{
		Succeeded,
		Confirmed,
		Failed
	}
}
