/*
 * Second-factor methods, with None first as 0, each tagged with a StringValue label that differs
 * from the member name, e.g. EMail to "E-Mail".
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.SharedEnums.Enums.TwoFactorAuth
{
	public enum eTwoFactorAuthMethod
	{
		[StringValue("Keine")]
		None,

		[StringValue("E-Mail")]
		EMail,

		[StringValue("Google Authenticator")]
		GoogleAuthenticator,

		[StringValue("Microsoft Authenticator")]
		MicrosoftAuthenticator
	}
}
