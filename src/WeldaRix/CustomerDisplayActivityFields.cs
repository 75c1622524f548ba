namespace WeldaRix
{
    /// <summary>
    /// The keys that MainActivity saves its settings under and hands to the other screens as
    /// extras; CustomerDisplayActivity reads them and keeps them over a rotation, and AboutActivity
    /// reads the purchase flag under the same name.
    /// </summary>
    public static class CustomerDisplayActivityFields
    {
        public const string imagePath = "VideoAttractPath";
        public const string marqueeMessage = "OpenShiftTimeText";
        public const string themeName = "themeName";
        public const string music = "music";
        public const string keepScrBright = "keepScrBright";
        public const string upgradedApp = "isPurchased";
        public const string productId = "productId";
        public const string version = "version";
        public const string pckName = "pckName";
        public const string interestialStarted = "interestialStarted";
    }
}
