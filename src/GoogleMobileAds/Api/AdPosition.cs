/*
 * Screen anchor positions for an ad, numbered from zero in order.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,

        Bottom,

        TopLeft,

        TopRight,

        BottomLeft,

        BottomRight,

        Center
    }
}
