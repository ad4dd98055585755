/*
 * Middleware error codes with implicit values: None is 0, the rest count up in declaration order,
 * so inserting members shifts later numbers.
 */
namespace Finanzplaner.SharedEnums.Enums.MiddlewareWSModel
{
	public enum eCommonMiddlewareError
	{
		None,
		WrongToken,
		RemoteServiceUnavailable,
		DBError,
		UndefinedError,
		NichtFuerFPonlineFreigeschaltet,
		ConvertingFailed,
		Undefined,
		UnknownUserId
	}
}
