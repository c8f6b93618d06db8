/*
 * Enumerates the kinds of error a click can report.
 */
namespace ChartboostSDK
{
  public enum CBClickError {
    UriInvalid,
    UriUnrecognized,
    AgeGateFailure,
    Internal
  }
}
