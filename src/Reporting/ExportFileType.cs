/*
 * Export formats have explicit values, ordered unlike ReportsFormResult's Html, Pdf, Rtf.
 */
namespace HotelDesk.Reporting
{
  public enum ExportFileType
  {
    Pdf=0,
    Html=1,
    Rtf=2
  }
}
