/*
 * Holds the program's per-user preferences (a page setup for each report, reservations plan
 * colours and zoom, label layout, report grouping switches) as typed properties over
 * ApplicationSettingsBase's name-indexed store, reached through the single Default instance. The
 * static constructor registers PageSettingsConverter for PageSettings, so the PageSettings
 * properties, marked to be stored as strings, go to and from the settings store as one line of
 * text. Save first reassigns every setting to itself and then lets the base class write them,
 * while each getter casts the stored object to its property's type.
 */
using System.Configuration;

namespace HotelDesk.Properties
{
    /// <summary>
    /// The user's settings, saved per user by Save() and read back by Reload().
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Built once, when the class is first used. Synchronized flags the instance so its indexer
        /// locks on reads and writes, and it hands back that same object, which is why the cast to
        /// Settings holds.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Static field initializers run before this body, so Default is already built when the
        /// converter is added; still, the whole type initialization finishes before any outside
        /// code can read Default, so conversions done later through TypeDescriptor find
        /// PageSettingsConverter. The attribute goes on the PageSettings type itself, so it applies
        /// to every TypeDescriptor lookup for that type in the process, not only to these settings.
        /// </summary>
        static Settings()
        {
            // Mono can serialize page settings neither as XML nor in binary: they are kept as text.
            System.ComponentModel.TypeDescriptor.AddAttributes(typeof(System.Drawing.Printing.PageSettings),
                new System.ComponentModel.TypeConverterAttribute(typeof(PageSettingsConverter)));
        }

        /// <summary>
        /// Every setting is set to its own value first: Mono writes a setting that still holds its
        /// default as empty.
        /// </summary>
        public override void Save()
        {
            // Properties lists every setting declared in this class, whether or not it was read or
            // changed in this session, so each one is touched.
            foreach (SettingsProperty property in Properties)
            {
                // Reading through the indexer loads the value, the default one when nothing was
                // saved; writing it back goes through the indexer's setter, which raises
                // SettingChanging and PropertyChanged for each setting and marks the value as set
                // rather than default.
                this[property.Name] = this[property.Name];
            }
            // Runs after the loop so the provider sees every setting freshly assigned; the
            // settings are user-scoped, so they are written per user.
            base.Save();
        }

        /// <summary>
        /// The page setup properties carry no DefaultSettingValue; with SettingsSerializeAs.String
        /// they are written and read through PageSettingsConverter, which writes a null page as an
        /// empty string and turns any text with fewer than four parts, such as an empty one, back
        /// into null.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public System.Drawing.Printing.PageSettings DataGridReportsPageSettings
        {
            // The string key must match the property name, since ApplicationSettingsBase keeps
            // each setting under the name of the property that declares it.
            get { return (System.Drawing.Printing.PageSettings)this["DataGridReportsPageSettings"]; }
            set { this["DataGridReportsPageSettings"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public System.Drawing.Printing.PageSettings TimeLineReportPageSettings
        {
            get { return (System.Drawing.Printing.PageSettings)this["TimeLineReportPageSettings"]; }
            set { this["TimeLineReportPageSettings"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public System.Drawing.Printing.PageSettings ArrivalsDeparturesReportPageSettings
        {
            get { return (System.Drawing.Printing.PageSettings)this["ArrivalsDeparturesReportPageSettings"]; }
            set { this["ArrivalsDeparturesReportPageSettings"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public System.Drawing.Printing.PageSettings ReservationReportPageSettings
        {
            get { return (System.Drawing.Printing.PageSettings)this["ReservationReportPageSettings"]; }
            set { this["ReservationReportPageSettings"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public System.Drawing.Printing.PageSettings CustomerReportPageSettings
        {
            get { return (System.Drawing.Printing.PageSettings)this["CustomerReportPageSettings"]; }
            set { this["CustomerReportPageSettings"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public System.Drawing.Printing.PageSettings CustomersLabelsReportPageSettings
        {
            get { return (System.Drawing.Printing.PageSettings)this["CustomersLabelsReportPageSettings"]; }
            set { this["CustomersLabelsReportPageSettings"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public System.Drawing.Printing.PageSettings ExpensesReportPageSettings
        {
            get { return (System.Drawing.Printing.PageSettings)this["ExpensesReportPageSettings"]; }
            set { this["ExpensesReportPageSettings"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public System.Drawing.Printing.PageSettings ReceiptReportPageSettings
        {
            get { return (System.Drawing.Printing.PageSettings)this["ReceiptReportPageSettings"]; }
            set { this["ReceiptReportPageSettings"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public System.Drawing.Printing.PageSettings ReservationsReportPageSettings
        {
            get { return (System.Drawing.Printing.PageSettings)this["ReservationsReportPageSettings"]; }
            set { this["ReservationsReportPageSettings"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public System.Drawing.Printing.PageSettings ReceiptsReportPageSettings
        {
            get { return (System.Drawing.Printing.PageSettings)this["ReceiptsReportPageSettings"]; }
            set { this["ReceiptsReportPageSettings"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public System.Drawing.Printing.PageSettings CommissionsReportPageSettings
        {
            get { return (System.Drawing.Printing.PageSettings)this["CommissionsReportPageSettings"]; }
            set { this["CommissionsReportPageSettings"] = value; }
        }

        /// <summary>
        /// DefaultSettingValue is text even for settings that are not strings; the settings
        /// machinery converts it to the property's type when a value is read and none was saved.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("SteelBlue")]
        public string LookAndFeel
        {
            get { return (string)this["LookAndFeel"]; }
            set { this["LookAndFeel"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("CustomerFullName")]
        public string ReservationsTimeLineItemText
        {
            get { return (string)this["ReservationsTimeLineItemText"]; }
            set { this["ReservationsTimeLineItemText"] = value; }
        }

        /// <summary>
        /// The colour defaults are colour names that the Color type's converter turns into Color
        /// values, as with LightSteelBlue here.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("LightSteelBlue")]
        public System.Drawing.Color ReservationsTimeLineItemBackColor
        {
            get { return (System.Drawing.Color)this["ReservationsTimeLineItemBackColor"]; }
            set { this["ReservationsTimeLineItemBackColor"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("LightGreen")]
        public System.Drawing.Color CheckInReservationsTimeLineItemBackColor
        {
            get { return (System.Drawing.Color)this["CheckInReservationsTimeLineItemBackColor"]; }
            set { this["CheckInReservationsTimeLineItemBackColor"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("LightGray")]
        public System.Drawing.Color CheckOutReservationsTimeLineItemBackColor
        {
            get { return (System.Drawing.Color)this["CheckOutReservationsTimeLineItemBackColor"]; }
            set { this["CheckOutReservationsTimeLineItemBackColor"] = value; }
        }

        /// <summary>
        /// The getter unboxes, so the stored object has to be an int; the default text 100 is
        /// converted to the int 100, so the cast holds before anything is saved.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("100")]
        public int ReservationsTimeLineZoom
        {
            get { return (int)this["ReservationsTimeLineZoom"]; }
            set { this["ReservationsTimeLineZoom"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ReducedDataEnabled
        {
            get { return (bool)this["ReducedDataEnabled"]; }
            set { this["ReducedDataEnabled"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("2020")]
        public int ReducedDataStartYear
        {
            get { return (int)this["ReducedDataStartYear"]; }
            set { this["ReducedDataStartYear"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowRoomNameInReservationsPlan
        {
            get { return (bool)this["ShowRoomNameInReservationsPlan"]; }
            set { this["ShowRoomNameInReservationsPlan"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowRoomNameInReports
        {
            get { return (bool)this["ShowRoomNameInReports"]; }
            set { this["ShowRoomNameInReports"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool PrintHotelDataOnReports
        {
            get { return (bool)this["PrintHotelDataOnReports"]; }
            set { this["PrintHotelDataOnReports"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PrintLogoOnReports
        {
            get { return (bool)this["PrintLogoOnReports"]; }
            set { this["PrintLogoOnReports"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool UseBccOnEmails
        {
            get { return (bool)this["UseBccOnEmails"]; }
            set { this["UseBccOnEmails"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Custom")]
        public string CustomersLabelsReportName
        {
            get { return (string)this["CustomersLabelsReportName"]; }
            set { this["CustomersLabelsReportName"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool PrintHomeDataOnCustomersLabels
        {
            get { return (bool)this["PrintHomeDataOnCustomersLabels"]; }
            set { this["PrintHomeDataOnCustomersLabels"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IncludeFatherNameOnCustomersLabels
        {
            get { return (bool)this["IncludeFatherNameOnCustomersLabels"]; }
            set { this["IncludeFatherNameOnCustomersLabels"] = value; }
        }

        /// <summary>
        /// The default text is parsed by the Font type's converter into an 8.25-point Microsoft
        /// Sans Serif font.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Microsoft Sans Serif, 8.25pt")]
        public System.Drawing.Font CustomersLabelsFont
        {
            get { return (System.Drawing.Font)this["CustomersLabelsFont"]; }
            set { this["CustomersLabelsFont"] = value; }
        }

        /// <summary>
        /// The label layout settings are all decimal; their defaults give 3 columns, a label of 70
        /// by 37, paddings of 5, and margins and gaps of 0.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("3")]
        public decimal CustomLabelColumnsCount
        {
            get { return (decimal)this["CustomLabelColumnsCount"]; }
            set { this["CustomLabelColumnsCount"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public decimal CustomLabelTopMargin
        {
            get { return (decimal)this["CustomLabelTopMargin"]; }
            set { this["CustomLabelTopMargin"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public decimal CustomLabelLeftMargin
        {
            get { return (decimal)this["CustomLabelLeftMargin"]; }
            set { this["CustomLabelLeftMargin"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public decimal CustomLabelHorizontalDistance
        {
            get { return (decimal)this["CustomLabelHorizontalDistance"]; }
            set { this["CustomLabelHorizontalDistance"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public decimal CustomLabelVerticalDistance
        {
            get { return (decimal)this["CustomLabelVerticalDistance"]; }
            set { this["CustomLabelVerticalDistance"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("5")]
        public decimal CustomLabelLeftPadding
        {
            get { return (decimal)this["CustomLabelLeftPadding"]; }
            set { this["CustomLabelLeftPadding"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("5")]
        public decimal CustomLabelTopPadding
        {
            get { return (decimal)this["CustomLabelTopPadding"]; }
            set { this["CustomLabelTopPadding"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("70")]
        public decimal CustomLabelWidth
        {
            get { return (decimal)this["CustomLabelWidth"]; }
            set { this["CustomLabelWidth"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("37")]
        public decimal CustomLabelHeight
        {
            get { return (decimal)this["CustomLabelHeight"]; }
            set { this["CustomLabelHeight"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("ReceiptHalfA4")]
        public string ReceiptReportMode
        {
            get { return (string)this["ReceiptReportMode"]; }
            set { this["ReceiptReportMode"] = value; }
        }

        /// <summary>
        /// The Show...YearlyGroup and Show...MonthlyGroup switches come as one pair per report
        /// (expenses, reservations, receipts, commissions) and all start as False.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowExpensesReportYearlyGroup
        {
            get { return (bool)this["ShowExpensesReportYearlyGroup"]; }
            set { this["ShowExpensesReportYearlyGroup"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowExpensesReportMonthlyGroup
        {
            get { return (bool)this["ShowExpensesReportMonthlyGroup"]; }
            set { this["ShowExpensesReportMonthlyGroup"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowReservationsReportYearlyGroup
        {
            get { return (bool)this["ShowReservationsReportYearlyGroup"]; }
            set { this["ShowReservationsReportYearlyGroup"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowReservationsReportMonthlyGroup
        {
            get { return (bool)this["ShowReservationsReportMonthlyGroup"]; }
            set { this["ShowReservationsReportMonthlyGroup"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowReceiptsReportYearlyGroup
        {
            get { return (bool)this["ShowReceiptsReportYearlyGroup"]; }
            set { this["ShowReceiptsReportYearlyGroup"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowReceiptsReportMonthlyGroup
        {
            get { return (bool)this["ShowReceiptsReportMonthlyGroup"]; }
            set { this["ShowReceiptsReportMonthlyGroup"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowCommissionsReportYearlyGroup
        {
            get { return (bool)this["ShowCommissionsReportYearlyGroup"]; }
            set { this["ShowCommissionsReportYearlyGroup"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowCommissionsReportMonthlyGroup
        {
            get { return (bool)this["ShowCommissionsReportMonthlyGroup"]; }
            set { this["ShowCommissionsReportMonthlyGroup"] = value; }
        }
    }

    /// <summary>
    /// Page settings as text: printer;landscape;left,right,top,bottom;paper size name.
    /// </summary>
    internal class PageSettingsConverter : System.ComponentModel.TypeConverter
    {
        /// <summary>
        /// Only strings are accepted, the same single type ConvertTo produces, so the stored text
        /// can round-trip.
        /// </summary>
        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
        {
            return destinationType == typeof(string);
        }

        /// <summary>
        /// Ignores culture and destinationType and always builds the text. Example: printer P1,
        /// portrait, margins 100,100,100,100 and paper A4 give P1;False;100,100,100,100;A4. The
        /// Boolean is written by bool.ToString as True or False, which bool.Parse in ConvertFrom
        /// accepts.
        /// </summary>
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            var page = (System.Drawing.Printing.PageSettings)value;
            if (page == null)
            {
                return "";
            }
            // Margins are whole numbers, so no decimal separator can clash with the commas between
            // them.
            return page.PrinterSettings.PrinterName + ";" + page.Landscape + ";" + page.Margins.Left + "," + page.Margins.Right + "," +
                page.Margins.Top + "," + page.Margins.Bottom + ";" + page.PaperSize.PaperName;
        }

        /// <summary>
        /// Reverses ConvertTo: parts[0] is the printer name, parts[1] the orientation, parts[2] the
        /// four margins and parts[3] the paper name; any parts after the fourth are ignored.
        /// </summary>
        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            string[] parts = ((string)value).Split(';');
            // Fewer than four parts, as with an empty string that splits into one empty part, give
            // null instead of a page.
            if (parts.Length < 4)
            {
                return null;
            }
            // The page is tied to a PrinterSettings for the saved printer name, so the paper sizes
            // searched below are those that printer reports.
            var page = new System.Drawing.Printing.PageSettings(new System.Drawing.Printing.PrinterSettings { PrinterName = parts[0] });
            // bool.Parse accepts True or False in any letter case and throws FormatException on
            // anything else.
            page.Landscape = bool.Parse(parts[1]);
            // Margins must be four comma-separated integers in left, right, top, bottom order;
            // text that is not a number makes int.Parse throw FormatException, and fewer than four
            // numbers make the indexing below throw.
            int[] margins = System.Array.ConvertAll(parts[2].Split(','), int.Parse);
            page.Margins = new System.Drawing.Printing.Margins(margins[0], margins[1], margins[2], margins[3]);
            // There is no break: if several sizes share the saved name, the last match wins, and
            // if none matches, PaperSize stays at the page's default.
            foreach (System.Drawing.Printing.PaperSize size in page.PrinterSettings.PaperSizes)
            {
                if (size.PaperName == parts[3])
                {
                    page.PaperSize = size;
                }
            }
            // The returned page keeps the saved printer name even when no such printer is
            // installed; PrinterSettings.IsValid tells the two cases apart.
            return page;
        }
    }
}
