/*
 * Lists four license states: trial, registered, expired and unknown.
 */
namespace CalvaNo
{
  public enum LicenseStatus
  {
    Trial,
    Registered,
    Expired,
    Unknown
  }
}
