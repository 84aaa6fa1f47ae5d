/*
 * Drives the main window through its buttons and checks what lands on disk and in the shared quote
 * list. The dialogs each click opens are answered in order by the steps passed to Esegui, which
 * returns the texts those dialogs show, so the last text is the final message.
 * Form2.preventivo_list is static and outlives each window, so the tests that use it clear it
 * first. Catalogue files are either produced by converting a fixed-width price list or written
 * directly as JSON with Newtonsoft.Json.
 */
using Newtonsoft.Json;
using static Visual_Metel.Tests.Finestre;

namespace Visual_Metel.Tests
{
    public class Form2Tests
    {
        // una riga a lunghezza fissa di un listino Metel, prezzi in centesimi
        static string RigaMetel(string codice, string descrizione, int prezzoRivenditore, int prezzoPubblico)
        {
            // Fields are concatenated at fixed widths, so a change in one length shifts every
            // later field. Prices are written as 11-digit zero-padded cents: 1234 becomes
            // "00000001234", which the conversion must read back as 12.34.
            return "AVE" + codice.PadRight(16) + "8012345678901" + descrizione.PadRight(43) + "00010" + "00001" + "00001" + "000100" + "1"
                + prezzoRivenditore.ToString("D11") + prezzoPubblico.ToString("D11") + "000001" + "EUR" + "PCE" + "0" + "D" + "20240315"
                + "FAM01".PadRight(18) + "STAT01".PadRight(18) + "EC01".PadRight(20) + "8012345678901".PadRight(35) + "1";
        }

        [Fact]
        public void ConvertiListinoMetel_SalvaGliArticoliNelCatalogoJson()
        {
            string cartella = Cartella();
            string listino = Path.Combine(cartella, "AVELSP021.TXT"), catalogo = Path.Combine(cartella, "catalogo.json");
            // The first line is a header, not an article, so converting three lines must report
            // only 2 articles.
            File.WriteAllLines(listino, new[] { "LISTINO METEL AVE 20240315", RigaMetel("45001", "PRESA 2P+T 16A", 1234, 2050), RigaMetel("45002", "INTERRUTTORE 1P 16A", 500, 899) });
            using (Form2 form = new Form2())
            {
                form.Show();
                // The dialogs come in order: the source price list is picked, then the destination
                // catalogue, then the result message is confirmed.
                List<string> testi = Esegui(() => Clicca(form, "Converti listino Metel"), Scegli(listino), Scegli(catalogo), Ok);
                Assert.Equal("Articoli salvati: 2", testi.Last());
            }
            // The catalogue is read back from disk after the window is disposed, so the check does
            // not depend on the window's state.
            List<MioCatalogo> articoli = MioCatalogo.LeggiCatalogoDaFile(catalogo).ToList();
            Assert.Equal(2, articoli.Count);
            Assert.Equal("AVE", articoli[0].Sigla_Marchio);
            // Trim keeps the assertion true whether or not conversion strips the padding that
            // RigaMetel added.
            Assert.Equal("45001", articoli[0].Codice_Prodotto_Azienda.Trim());
            Assert.Equal("PRESA 2P+T 16A", articoli[0].Descrizione_Prodotto.Trim());
            // 1234 cents in the row gives 12.34.
            Assert.Equal(12.34m, articoli[0].Prezzo_al_Rivenditore);
            Assert.Equal(20.50m, articoli[0].Prezzo_al_Pubblico);
            Assert.Equal(100m, articoli[0].Quantità_massima_ordinazione);
            Assert.Equal("1", articoli[0].Lead_Time);
            Assert.Equal(1m, articoli[0].Moltiplicatore_prezzo);
            Assert.Equal(new DateTime(2024, 3, 15), articoli[0].Data_ultima_variazione);
            Assert.Equal("1", articoli[0].Qualificatore_codice_barcode);
            Assert.Equal("INTERRUTTORE 1P 16A", articoli[1].Descrizione_Prodotto.Trim());
            Assert.Equal(8.99m, articoli[1].Prezzo_al_Pubblico);
        }

        [Fact]
        public void CatalogoConPezzi_ArrivaNelPreventivoENelPreventivoCompatto()
        {
            string catalogo = Path.Combine(Cartella(), "catalogo.json");
            File.WriteAllText(catalogo, JsonConvert.SerializeObject(new[]
            {
                new MioCatalogo { Sigla_Marchio = "AVE", Codice_Prodotto_Azienda = "45001", Descrizione_Prodotto = "PRESA", Prezzo_al_Pubblico = 20.50m, Moltiplicatore_prezzo = 1m },
                new MioCatalogo { Sigla_Marchio = "BTI", Codice_Prodotto_Azienda = "N4001", Descrizione_Prodotto = "PLACCA", Prezzo_al_Pubblico = 3m, Moltiplicatore_prezzo = 1m }
            }));
            // Clearing the shared list keeps entries left by other tests from changing the counts
            // below.
            Form2.preventivo_list.Clear();
            List<object> pezziCompattati = null;
            using (Form2 form = new Form2())
            {
                form.Show();
                Esegui(() => Clicca(form, "Apri catalogo"), Scegli(catalogo));
                Assert.Equal(2, Griglia(form).Rows.Count);

                // nessuna riga con pezzi: lo dice e non aggiunge nulla
                Assert.Equal("Nessun articolo ha Numero_pezzi maggiore di zero.", Esegui(() => Clicca(form, "Aggiungi al preventivo"), Ok).Single());
                Assert.Empty(Form2.preventivo_list);

                // Only row 0 gets pieces, so row 1 stays at zero and must never reach the quote.
                Modifica(form, 0, "Numero_pezzi", "2");
                Modifica(form, 0, "Aliquota_Iva", "0.22");
                Esegui(() => Clicca(form, "Aggiungi al preventivo"), Ok);
                // Adding twice puts two identical entries in the quote, one per click.
                Esegui(() => Clicca(form, "Aggiungi al preventivo"), Ok);
                Esegui(() => Clicca(form, "Preventivo compatto"), f =>
                {
                    // The placeholder row for new input is skipped. The first cell holds the piece
                    // count, which compacting must sum: 2 + 2 = 4 in a single row.
                    pezziCompattati = Griglia(f).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value).ToList();
                    f.Close();
                });
            }
            Assert.Equal(2, Form2.preventivo_list.Count);
            // Both entries copy row 0, including the VAT rate edited in the grid.
            Assert.All(Form2.preventivo_list, p =>
            {
                Assert.Equal("45001", p.Codice_Prodotto_Azienda);
                Assert.Equal(2, p.Numero_pezzi);
                Assert.Equal(0.22m, p.Aliquota_Iva);
                Assert.Equal(20.50m, p.Prezzo_al_Pubblico);
            });
            Assert.Equal(4, Assert.Single(pezziCompattati));
        }

        [Fact]
        public void PreventivoSalvato_SiRiapreIntero()
        {
            string preventivo = Path.Combine(Cartella(), "preventivo.json");
            Form2.preventivo_list.Clear();
            Form2.preventivo_list.Add(new MioPreventivo { Numero_pezzi = 3, Sigla_Marchio = "AVE", Descrizione_Prodotto = "PRESA", Prezzo_al_Pubblico = 20.50m, Moltiplicatore_prezzo = 0.80m, Aliquota_Iva = 0.22m, Data_ultima_variazione = new DateTime(2024, 3, 15) });
            Form2.preventivo_list.Add(new MioPreventivo { Numero_pezzi = 1, Sigla_Marchio = "BTI", Descrizione_Prodotto = "PLACCA", Prezzo_al_Pubblico = 3m, Moltiplicatore_prezzo = 1m, Aliquota_Iva = 0.10m });
            // The expected JSON is captured before saving, so a full round trip must reproduce it
            // exactly.
            string atteso = JsonConvert.SerializeObject(Form2.preventivo_list);
            using (Form2 form = new Form2())
            {
                form.Show();
                Assert.Equal("Hai salvato il file: " + preventivo, Esegui(() => Clicca(form, "Salva preventivo"), Scegli(preventivo), Ok).Last());
                Form2.preventivo_list.Clear();
                // A dummy entry is left in the list, so the count of 2 below shows that opening
                // replaces the list instead of appending to it.
                Form2.preventivo_list.Add(new MioPreventivo { Descrizione_Prodotto = "DA SOSTITUIRE" });

                Assert.Equal("Articoli nel preventivo: 2", Esegui(() => Clicca(form, "Apri preventivo"), Scegli(preventivo), Ok).Last());
                Assert.Equal(atteso, JsonConvert.SerializeObject(Form2.preventivo_list));

                // una finestra di file annullata non cambia nulla
                Esegui(() => Clicca(form, "Apri preventivo"), Annulla);
                Assert.Equal(atteso, JsonConvert.SerializeObject(Form2.preventivo_list));
            }
        }
    }
}
