/*
 * Sign-up platforms numbered from zero, unlike GAPlatform, where zero is None.
 */
namespace GameAnalyticsSDK
{
	public enum GAPlatformSignUp
	{
		iOS = 0,
		Android = 1
	}
}
