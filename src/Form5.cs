/*
 * Holds the seller's data in one static object, which the window's grid edits. Static read-only
 * properties expose its fields to the rest of the program, returning empty strings instead of
 * null, while the nation is a fixed field.
 */
namespace Visual_Metel
{
    public partial class Form5 : Form
    {
        //i dati del cedente, modificati nella finestra, restano validi per tutto il programma
        public static Dati_cedente dati_cedente = new Dati_cedente();
        /// <summary>
        /// The ?? "" means callers get an empty string for an unset field, never null.
        /// </summary>
        public static string partitaIva => dati_cedente.partitaIva ?? "";
        public static string denominazione => dati_cedente.denominazione ?? "";
        public static string codiceFiscale => dati_cedente.codiceFiscale ?? "";
        public static string indirizzoVia => dati_cedente.indirizzoVia ?? "";
        public static int numeroCivico => dati_cedente.numeroCivico;
        public static int codiceCAP => dati_cedente.codiceCAP;
        public static string indirizzoComune => dati_cedente.indirizzoComune ?? "";
        public static string indirizzoProvincia => dati_cedente.indirizzoProvincia ?? "";
        /// <summary>
        /// A plain field, not read from dati_cedente, so it stays "IT" unless code assigns it.
        /// </summary>
        public static string indirizzoNazione = "IT";
        public static string regimeFiscale => dati_cedente.regimeFiscale ?? "";

        public Form5()
        {
            InitializeComponent();
            bindingSource1.DataSource = dati_cedente;
        }

        private void Form5_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits a pending cell edit into dati_cedente before the window goes away.
            dataGridView1.EndEdit();
        }
    }
}
