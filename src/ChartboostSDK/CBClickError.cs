/*
 * Four click failure kinds, numbered from 0 in declared order.
 */
namespace ChartboostSDK
{
	public enum CBClickError
	{
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}

}
