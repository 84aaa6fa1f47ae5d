/*
 * Holds the customer's data in one static object, which the window's grid edits. Static properties
 * expose each field with null turned into an empty string, including the nation, recipient code
 * and PEC address. On closing, edits are committed and then passed on through Modifica_dati.
 */
namespace Visual_Metel
{
    public partial class Form6 : Form
    {
        //i dati del cliente, modificati nella finestra, restano validi per tutto il programma
        public static Dati_cessionari dati_cessionari = new Dati_cessionari();
        public static string partitaIva => dati_cessionari.partitaIva ?? "";
        public static string denominazione => dati_cessionari.denominazione ?? "";
        public static string codiceFiscale => dati_cessionari.codiceFiscale ?? "";
        public static string indirizzoVia => dati_cessionari.indirizzoVia ?? "";
        public static int numeroCivico => dati_cessionari.numeroCivico;
        public static int codiceCAP => dati_cessionari.codiceCAP;
        public static string indirizzoComune => dati_cessionari.indirizzoComune ?? "";
        public static string indirizzoProvincia => dati_cessionari.indirizzoProvincia ?? "";
        /// <summary>
        /// Unlike the seller's, the customer's nation comes from the edited data.
        /// </summary>
        public static string indirizzoNazione => dati_cessionari.indirizzoNazione ?? "";
        public static string codiceDestinatario => dati_cessionari.codiceDestinatario ?? "";
        public static string indirizzoPec => dati_cessionari.indirizzoPec ?? "";

        public Form6()
        {
            InitializeComponent();
            bindingSource1.DataSource = dati_cessionari;
        }

        //alla chiusura i dati del cliente vengono scritti nel modello di fattura
        private void Form6_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Must run before Modifica_dati, so a value still being typed is already in
            // dati_cessionari.
            dataGridView1.EndEdit();
            // The new object is discarded at once, so any work it does happens in its constructor.
            new Modifica_dati();
        }
    }
}
