using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The numbers are set explicitly, so reordering members keeps their values.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }

    /// <summary>
    /// Classified type of native ads.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate,
    }
}
