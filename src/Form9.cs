/*
 * Shows a report of a compacted quote. The seller and client lines are built in the constructor
 * from Form4's static fields. The menu command hands loading to its own Compila_Fattura instance,
 * then shows that instance's grouped table and totals.
 */
namespace Visual_Metel
{
    public partial class Form9 : Form
    {
        private Compila_Fattura compila_Fattura = new Compila_Fattura();

        public Form9()
        {
            InitializeComponent();
            // The labels are filled only here, so values changed in Form4 later appear only in a
            // new Form9.
            labelCedente.Text = "Cedente: " + Form4._Denominazione_Cedente + " - " + Form4.Via + " " + Form4.Num_civico + " - " + Form4.CAP_Cedente + " " + Form4.Comune;
            labelCliente.Text = "Cliente: " + Form4._Denominazione_Cliente + " - " + Form4.IndirizzoVia + " " + Form4.NumeroCivico + " - " + Form4.CAP_Cliente + " " + Form4.Città + " (" + Form4.Provincia + ")";
        }

        private void caricaFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            compila_Fattura.caricaFileToolStripMenuItem_Click(sender, e);
            //se il file non è stato scelto non cambia nulla
            if (compila_Fattura.groupedDataTable == null)
            {
                return;
            }
            dataGridView1.DataSource = compila_Fattura.groupedDataTable;
            labelTotali.Text = "Imponibile: " + compila_Fattura.importo_sum.ToString("F2") + "    IVA: " + compila_Fattura.importo_iva_formattato + "    Totale: " + compila_Fattura.importo_totale.ToString("F2");
        }
    }
}
