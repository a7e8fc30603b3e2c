/*
 * Gender values numbered from 1; zero has no named member.
 */
namespace GameAnalyticsSDK
{
    public enum GAGender
    {
        Male = 1,
        Female = 2
    }
}
