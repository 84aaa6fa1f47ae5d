/*
 * Loads a saved quote into the report window and checks that rows of the same product are merged
 * and that the totals are computed per VAT rate. The totals label is docked to the bottom of the
 * window. It stays empty until a file is actually loaded.
 */
using Newtonsoft.Json;
using static Visual_Metel.Tests.Finestre;

namespace Visual_Metel.Tests
{
    public class Form9Tests
    {
        [Fact]
        public void Report_RaggruppaIProdottiEMostraITotali()
        {
            string preventivo = Path.Combine(Cartella(), "preventivo compattato.json");
            File.WriteAllText(preventivo, JsonConvert.SerializeObject(new[]
            {
                new MioPreventivo { Numero_pezzi = 2, Sigla_Marchio = "AVE", Descrizione_Prodotto = "PRESA", Prezzo_al_Pubblico = 10m, Moltiplicatore_prezzo = 1m, Aliquota_Iva = 0.22m },
                new MioPreventivo { Numero_pezzi = 3, Sigla_Marchio = "AVE", Descrizione_Prodotto = "PRESA", Prezzo_al_Pubblico = 10m, Moltiplicatore_prezzo = 1m, Aliquota_Iva = 0.22m },
                new MioPreventivo { Numero_pezzi = 1, Sigla_Marchio = "BTI", Descrizione_Prodotto = "PLACCA", Prezzo_al_Pubblico = 40m, Moltiplicatore_prezzo = 0.50m, Aliquota_Iva = 0.10m }
            }));
            using (Form9 form = new Form9())
            {
                form.Show();
                Label totali = form.Controls.OfType<Label>().Single(l => l.Dock == DockStyle.Bottom);
                Assert.Contains(form.Controls.OfType<Label>(), l => l.Text.StartsWith("Cedente: " + Form4._Denominazione_Cedente));
                Assert.Contains(form.Controls.OfType<Label>(), l => l.Text.StartsWith("Cliente: " + Form4._Denominazione_Cliente));

                // una finestra di file annullata non cambia nulla
                Esegui(() => Clicca(form, "Carica file"), Ok, Annulla);
                Assert.Equal("", totali.Text);

                Esegui(() => Clicca(form, "Carica file"), Ok, Scegli(preventivo), Ok);
                DataGridView griglia = Griglia(form);
                // The two entries of the same product merge into one row: 2 + 3 = 5 pieces.
                Assert.Equal(new object[] { 5, 1 }, griglia.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Numero_pezzi"].Value));
                // Taxable amount is 5 × 10 + 1 × 40 × 0.50 = 70. VAT is 50 × 0.22 + 20 × 0.10 =
                // 13, giving a total of 83. The expected text is formatted with F2 in the current
                // culture, as the window does.
                Assert.Equal("Imponibile: " + 70m.ToString("F2") + "    IVA: " + 13m.ToString("F2") + "    Totale: " + 83m.ToString("F2"), totali.Text);
            }
        }
    }
}
