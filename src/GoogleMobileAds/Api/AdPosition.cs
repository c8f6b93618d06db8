namespace GoogleMobileAds.Api
{
    // Position to place a banner ad. A banner ad positioned at TOP_LEFT, TOP, or TOP_RIGHT begins
    // at the top of the screen, while a banner ad at BOTTOM_LEFT, BOTTOM, or BOTTOM_RIGHT begin at
    // the bottom of the screen.
    public enum AdPosition
    {
        Top = 0,

        Bottom = 1,

        TopLeft = 2,

        TopRight = 3,

        BottomLeft = 4,

        BottomRight = 5,

        /// <summary>
        /// Center is the only position not attached to the top or bottom edge.
        /// </summary>
        Center = 6
    }
}
