/*
 * Declares the selectable reports and the actions a reports form can return to its caller.
 */
namespace HotelDesk.Reporting
{
  public enum Report
  {
    ArrivalsDeparturesReport,
    CustomersLabelsReport,
    ExpensesReport,
    ReservationsReport,
    ReceiptsReport,
    CommissionsReport,
    ReceiptReport,
    /// <summary>
    /// None stands for no report, apart from the real ones.
    /// </summary>
    None
  }

  public enum ReportsFormResult
  {
    Preview,
    Print,
    PageSetup,
    ExportToHtml,
    ExportToPdf,
    ExportToRtf
  }
}
