/*
 * Declares two shared, CLS-compliant enums: the kinds of value a report field can hold, and paper
 * sizes for printing.
 */
namespace AlraLios.Shared
{
    /// <summary>
    /// The kind of value a field holds.
    /// </summary>
    [System.CLSCompliant(true)]
    public enum FieldValueType
    {
        /// <summary>
        /// Every member has an explicit number, so moving a line leaves the values unchanged, while
        /// changing a number changes that member's value wherever it is used.
        /// </summary>
        Int8sField = 0,
        Int8uField = 1,
        Int16sField = 2,
        Int16uField = 3,
        Int32sField = 4,
        Int32uField = 5,
        NumberField = 6,
        CurrencyField = 7,
        BooleanField = 8,
        DateField = 9,
        TimeField = 10,
        StringField = 11,
        TransientMemoField = 12,
        PersistentMemoField = 13,
        BlobField = 14,
        DateTimeField = 15,
        /// <summary>
        /// No member takes 16 to 19; the numbering resumes at 20 here.
        /// </summary>
        BitmapField = 20,
        IconField = 21,
        PictureField = 22,
        OleField = 23,
        ChartField = 24,
        /// <summary>
        /// SameAsInputField and UnknownField, at 250 and 255, are declared before members numbered
        /// 25 to 29, so declared order is not numeric order.
        /// </summary>
        SameAsInputField = 250,
        UnknownField = 255,
        /// <summary>
        /// Numbering picks up after ChartField's 24 and runs on to None at 29.
        /// </summary>
        Recordset = 25,
        EmbeddedRecordSetField = 26,
        Int64sField = 27,
        Int64uField = 28,
        None = 29,
    }

    /// <summary>
    /// Paper sizes, numbered as the printer driver numbers them (DMPAPER_*); 0 is the printer's
    /// default.
    /// </summary>
    [System.CLSCompliant(true)]
    public enum PaperSize
    {
        /// <summary>
        /// The named sizes run from 1 to 41 with no gaps, in declared order.
        /// </summary>
        DefaultPaperSize = 0,
        PaperLetter = 1,
        PaperLetterSmall = 2,
        PaperTabloid = 3,
        PaperLedger = 4,
        PaperLegal = 5,
        PaperStatement = 6,
        PaperExecutive = 7,
        PaperA3 = 8,
        PaperA4 = 9,
        PaperA4Small = 10,
        PaperA5 = 11,
        PaperB4 = 12,
        PaperB5 = 13,
        PaperFolio = 14,
        PaperQuarto = 15,
        Paper10x14 = 16,
        Paper11x17 = 17,
        PaperNote = 18,
        PaperEnvelope9 = 19,
        PaperEnvelope10 = 20,
        PaperEnvelope11 = 21,
        PaperEnvelope12 = 22,
        PaperEnvelope14 = 23,
        PaperCsheet = 24,
        PaperDsheet = 25,
        PaperEsheet = 26,
        PaperEnvelopeDL = 27,
        PaperEnvelopeC5 = 28,
        PaperEnvelopeC3 = 29,
        PaperEnvelopeC4 = 30,
        PaperEnvelopeC6 = 31,
        PaperEnvelopeC65 = 32,
        PaperEnvelopeB4 = 33,
        PaperEnvelopeB5 = 34,
        PaperEnvelopeB6 = 35,
        PaperEnvelopeItaly = 36,
        PaperEnvelopeMonarch = 37,
        PaperEnvelopePersonal = 38,
        PaperFanfoldUS = 39,
        PaperFanfoldStdGerman = 40,
        PaperFanfoldLegalGerman = 41,
    }
}
