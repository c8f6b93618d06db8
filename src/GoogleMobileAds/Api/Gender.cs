namespace GoogleMobileAds.Api
{
    // Enum used when specifying a user's gender for targeting purposes.
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so it is the default when no gender is set.
        /// </summary>
        Unknown,

        Male,

        Female
    }
}
