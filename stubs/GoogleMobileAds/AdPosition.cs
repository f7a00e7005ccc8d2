// Stands in for the Google Mobile Ads plug-in's ad positions.
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Bottom,
        Center
    }
}
