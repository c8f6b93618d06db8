/*
 * Enumerates how the status bar is treated: ignored, respected for buttons, or respected.
 */
namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore,
        RespectButtons,
        Respect
    }
}
