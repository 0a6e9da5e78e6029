/*
 * Supplies the program's fixed user-interface texts and its small button images as static
 * read-only properties of one internal class. Each text is a literal returned by an
 * expression-bodied getter, so there is no resource lookup and the texts stay the same whatever
 * the current UI culture. Some texts carry a {0} slot to be filled by string.Format, and the image
 * getters build a fresh bitmap on every read.
 */
using System.Drawing;

namespace HotelDesk.Properties
{
    /// <summary>
    /// The program's texts (Greek, like the rest of the user interface) and images.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Ends with a space, so text appended directly after it stays separated from the final
        /// full stop.
        /// </summary>
        internal static string GeneralExceptionMessage => "Παρουσιάστηκε σφάλμα. Η ενέργεια δεν ολοκληρώθηκε. ";
        /// <summary>
        /// Holds only a file name with no folder part, so a full path needs a folder joined in
        /// front of it; the .mdb extension is the Access/Jet database format.
        /// </summary>
        internal static string DatabaseFileName => "HotelDesk.mdb";
        /// <summary>
        /// Format string: {0} takes the folder that was searched, which then shows on its own line
        /// after the \r\n break.
        /// </summary>
        internal static string DatabaseNotFoundMessage => "Η βάση δεδομένων δεν βρέθηκε στον φάκελο:\r\n{0}";
        /// <summary>
        /// Format string: {0} takes the room, so string.Format(IntersectingDatesErrorMessage, "12")
        /// names room 12 in the message.
        /// </summary>
        internal static string IntersectingDatesErrorMessage => "Το δωμάτιο {0} δεν είναι διαθέσιμο για τις ημερομηνίες που επιλέξατε.";
        internal static string ArrivalsTotalText => "Σύνολο αφίξεων";
        internal static string DeparturesTotalText => "Σύνολο αναχωρήσεων";
        internal static string RecordsText => "Εγγραφές";
        internal static string FieldsText => "Πεδία";
        internal static string SaveExcelText => "Εξαγωγή σε Excel";
        internal static string RoomsText => "Δωμάτια";
        internal static string RoomCategoriesText => "Κατηγορίες Δωματίων";
        internal static string RoomsByRoomCategoryText => "Δωμάτια ανά Κατηγορία";
        internal static string ReservationsTimeLineText => "Πλάνο Κρατήσεων";
        internal static string DeleteDataConfirmationMessage => "Να διαγραφούν τα επιλεγμένα δεδομένα;";
        internal static string DeleteCustomerConfirmationMessage => "Να διαγραφεί ο επιλεγμένος πελάτης;";
        internal static string DeleteRoomConfirmationMessage => "Να διαγραφεί το επιλεγμένο δωμάτιο;";
        internal static string DeleteRoomCategoryConfirmationMessage => "Να διαγραφεί η επιλεγμένη κατηγορία δωματίων;";
        internal static string DeleteAgencyConfirmationMessage => "Να διαγραφεί το επιλεγμένο πρακτορείο;";
        internal static string ReservationOverlappingMessage => "Το δωμάτιο είναι ήδη κρατημένο για αυτό το διάστημα.";
        internal static string InvalidPrinterError => "Ο εκτυπωτής δεν είναι διαθέσιμος ή οι ρυθμίσεις του δεν είναι έγκυρες.";
        internal static string InvalidPrinterErrorMessage => "Ο επιλεγμένος εκτυπωτής δεν είναι εγκατεστημένος.";
        internal static string PrinterNotSetErrorMessage => "Δεν έχει οριστεί εκτυπωτής.";
        internal static string NoInstalledPrintersMessage => "Δεν υπάρχουν εγκατεστημένοι εκτυπωτές.";
        internal static string RoomText => "Δωμάτιο";
        /// <summary>
        /// This caption and the next mean "for the customer" and "for the accounting office",
        /// marking whom a printed invoice copy is for.
        /// </summary>
        internal static string InvoiceForCustomer => "ΓΙΑ ΤΟΝ ΠΕΛΑΤΗ";
        internal static string InvoiceForCompany => "ΓΙΑ ΤΟ ΛΟΓΙΣΤΗΡΙΟ";
        internal static string FieldRequiredMessage => "Το πεδίο είναι υποχρεωτικό.";
        internal static string StartDateAfterEndDateErrorMessage => "Η ημερομηνία αναχώρησης πρέπει να είναι μετά την ημερομηνία άφιξης.";
        internal static string InputDataValidationErrorMessage => "Συμπληρώστε σωστά τα υποχρεωτικά πεδία (*).";
        internal static string CustomerHasNoEmailMessage => "Ο πελάτης δεν έχει διεύθυνση email.";
        internal static string NoCustomerSelectedMessage => "Δεν έχει επιλεγεί πελάτης.";
        internal static string NoEmailsFoundMessage => "Δεν βρέθηκαν διευθύνσεις email στους επιλεγμένους πελάτες.";
        internal static string PrintText => "Εκτύπωση";
        /// <summary>
        /// Each of the ...ExistsMessage texts reports a duplicate value for one kind of record: a
        /// full name, a custom code, a room number, a category or agency name, a document number or
        /// a serial number.
        /// </summary>
        internal static string CustomerExistsMessage => "Υπάρχει ήδη πελάτης με αυτό το ονοματεπώνυμο.";
        internal static string CustomerCustomIDExistsMessage => "Υπάρχει ήδη πελάτης με αυτόν τον κωδικό.";
        internal static string RoomExistsMessage => "Υπάρχει ήδη δωμάτιο με αυτόν τον αριθμό.";
        internal static string RoomCategoryExistsMessage => "Υπάρχει ήδη κατηγορία δωματίων με αυτό το όνομα.";
        internal static string ExpenseDocumentNoExistsMessage => "Υπάρχει ήδη έξοδο με αυτόν τον αριθμό παραστατικού.";
        internal static string AgencyExistsMessage => "Υπάρχει ήδη πρακτορείο με αυτό το όνομα.";
        internal static string AgencyCustomIDExistsMessage => "Υπάρχει ήδη πρακτορείο με αυτόν τον κωδικό.";
        internal static string ReceiptSerialNumberExistsMessage => "Υπάρχει ήδη απόδειξη με αυτόν τον αύξοντα αριθμό.";

        // Blank placeholders for the 16x16 button images.
        internal static Bitmap Preview16x => new Bitmap(16, 16);
        /// <summary>
        /// As with Preview16x above, each read of this or the next property creates a new blank
        /// Bitmap, so two reads never return the same object and each one is the reader's to
        /// dispose.
        /// </summary>
        internal static Bitmap Print16x => new Bitmap(16, 16);
        internal static Bitmap PageSettings16x => new Bitmap(16, 16);
    }
}
