/*
 * Drives the real forms through the Finestre helpers: menu clicks, grid edits typed as a user
 * would, and answers to each modal window in the order it opens. The tests check that seller and
 * client data entered in the grids reach the XML files the program writes. Both tests use fixed
 * paths, C:/Listini_Metel and Application.StartupPath.
 */
using System.Globalization;
using System.Xml.Linq;
using static Visual_Metel.Tests.Finestre;

namespace Visual_Metel.Tests
{
    public class FatturaTests
    {
        /// <summary>
        /// Takes the first campo under any sezione element, and throws if there is none, so a
        /// missing field fails the assertion's caller.
        /// </summary>
        static string Valore(XDocument xml, string sezione, string campo) => xml.Descendants(sezione).Descendants(campo).First().Value;

        /// <summary>
        /// The invariant culture reads the XML's dot decimal separator whatever the machine's
        /// locale is.
        /// </summary>
        static decimal Importo(XElement elemento, string campo) => decimal.Parse(elemento.Element(campo).Value, CultureInfo.InvariantCulture);

        [Fact]
        public void DatiCedenteEClienteDelleFinestre_ArrivanoNellaFatturaXml()
        {
            Directory.CreateDirectory("C:/Listini_Metel");
            string fattura = "C:/Listini_Metel/fattura_prova.xml";
            // Removes a file left from an earlier run, so the parse below reads only what this run
            // writes.
            File.Delete(fattura);
            // preventivo_list is static and outlives each form, so it is emptied first to keep
            // rows from other tests out of the totals.
            Form2.preventivo_list.Clear();
            // The two AVE 45001 rows give 2+3 = 5 pieces at 10 with multiplier 1, which is 50. The
            // BTI row gives 1 × 40 × 0.50 = 20.
            Form2.preventivo_list.Add(new MioPreventivo { Numero_pezzi = 2, Sigla_Marchio = "AVE", Codice_Prodotto_Azienda = "45001", Descrizione_Prodotto = "PRESA", Prezzo_al_Pubblico = 10m, Moltiplicatore_prezzo = 1m, Aliquota_Iva = 0.22m });
            Form2.preventivo_list.Add(new MioPreventivo { Numero_pezzi = 3, Sigla_Marchio = "AVE", Codice_Prodotto_Azienda = "45001", Descrizione_Prodotto = "PRESA", Prezzo_al_Pubblico = 10m, Moltiplicatore_prezzo = 1m, Aliquota_Iva = 0.22m });
            Form2.preventivo_list.Add(new MioPreventivo { Numero_pezzi = 1, Sigla_Marchio = "BTI", Codice_Prodotto_Azienda = "N4001", Descrizione_Prodotto = "PLACCA", Prezzo_al_Pubblico = 40m, Moltiplicatore_prezzo = 0.50m, Aliquota_Iva = 0.10m });
            using (Form2 form = new Form2())
            {
                form.Show();
                // The lambda edits row 0 of the window that opens and closes it. Any further
                // window gets Annulla, because no more answers are given.
                Esegui(() => Clicca(form, "Dati cedente"), f =>
                {
                    Modifica(f, 0, "denominazione", "ELETTRICA ROSSI");
                    Modifica(f, 0, "partitaIva", "01234567890");
                    Modifica(f, 0, "numeroCivico", "7");
                    f.Close();
                });
                // The trailing Ok answers the message window that appears after the client window
                // closes.
                Esegui(() => Clicca(form, "Dati cliente"), f =>
                {
                    Modifica(f, 0, "denominazione", "CONDOMINIO VERDI");
                    Modifica(f, 0, "codiceDestinatario", "ABC1234");
                    Modifica(f, 0, "indirizzoProvincia", "MO");
                    f.Close();
                }, Ok);
            }
            using (Form4 form = new Form4())
            {
                form.Show();
                // The answers go in order: the invoice number "12" (checked as Numero below), then
                // the name that gives C:/Listini_Metel/fattura_prova.xml.
                Esegui(() => Clicca(form, "Scrivi Fattura XML"), Ok, Scrivi("12"), Scrivi("fattura_prova"), Ok, Ok);

                XDocument xml = XDocument.Parse(File.ReadAllText(fattura));
                Assert.Equal("ELETTRICA ROSSI", Valore(xml, "CedentePrestatore", "Denominazione"));
                Assert.Equal("01234567890", Valore(xml, "CedentePrestatore", "IdCodice"));
                Assert.Equal("7", Valore(xml, "CedentePrestatore", "NumeroCivico"));
                Assert.Equal("CONDOMINIO VERDI", Valore(xml, "CessionarioCommittente", "Denominazione"));
                Assert.Equal("MO", Valore(xml, "CessionarioCommittente", "Provincia"));
                Assert.Equal("ABC1234", Valore(xml, "DatiTrasmissione", "CodiceDestinatario"));
                Assert.Equal("12", Valore(xml, "DatiGeneraliDocumento", "Numero"));

                // una linea per prodotto, un riepilogo per aliquota, il totale è la loro somma
                Assert.Equal(new[] { 50m, 20m }, xml.Descendants("DettaglioLinee").Select(l => Importo(l, "PrezzoTotale")));
                List<XElement> riepiloghi = xml.Descendants("DatiRiepilogo").ToList();
                Assert.Equal(new[] { "22.00", "10.00" }, riepiloghi.Select(r => r.Element("AliquotaIVA").Value));
                Assert.Equal(new[] { 50m, 20m }, riepiloghi.Select(r => Importo(r, "ImponibileImporto")));
                // 50 × 0.22 = 11 and 20 × 0.10 = 2, so the document total is 50 + 20 + 11 + 2 =
                // 83.
                Assert.Equal(new[] { 11m, 2m }, riepiloghi.Select(r => Importo(r, "Imposta")));
                Assert.Equal(83m, decimal.Parse(Valore(xml, "DatiGeneraliDocumento", "ImportoTotaleDocumento"), CultureInfo.InvariantCulture));
                // il preventivo compatto applica il moltiplicatore come la fattura
                Assert.Equal(new[] { 11m, 2m }, form.preventivo_compatto.lista_compattata.Select(p => p.Importo_Iva));
                // 50 + 11 = 61 and 20 + 2 = 22.
                Assert.Equal(new[] { 61m, 22m }, form.preventivo_compatto.lista_compattata.Select(p => p.Importo_con_Iva));

                // senza nome non scrive nulla
                int fatture = Directory.GetFiles("C:/Listini_Metel").Length;
                // Last() is the text of the final message box, read through Testo.
                Assert.Equal("Devi inserire un nome.", Esegui(() => Clicca(form, "Scrivi Fattura XML"), Ok, Scrivi("13"), Scrivi(""), Ok).Last());
                Assert.Equal(fatture, Directory.GetFiles("C:/Listini_Metel").Length);
            }
        }

        [Fact]
        public void DatiClienteConfermati_ArrivanoNelModelloFattura()
        {
            // sotto dotnet test il programma non parte dalla sua cartella: il modello che distribuisce va messo dove Modifica_dati lo cerca
            string modello = Path.Combine(Application.StartupPath, "Modello_Fattura.xml");
            // The overwrite flag lets the copy replace a template left by an earlier run.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Modello_Fattura.xml"), modello, true);
            try
            {
                using (Form2 form = new Form2())
                {
                    form.Show();
                    List<string> testi = Esegui(() => Clicca(form, "Dati cliente"), f =>
                    {
                        Modifica(f, 0, "codiceDestinatario", "XYZ9876");
                        Modifica(f, 0, "indirizzoPec", "cliente@pec.example");
                        Modifica(f, 0, "denominazione", "IMPRESA BIANCHI");
                        f.Close();
                    }, Ok);
                    // The message box after closing the client window confirms that the template
                    // was updated.
                    Assert.Equal("File XML caricato correttamente.", testi.Last());
                }
                XDocument xml = XDocument.Parse(File.ReadAllText(modello));
                Assert.Equal("XYZ9876", Valore(xml, "DatiTrasmissione", "CodiceDestinatario"));
                Assert.Equal("cliente@pec.example", Valore(xml, "DatiTrasmissione", "PECDestinatario"));
                Assert.Equal("IMPRESA BIANCHI", Valore(xml, "CessionarioCommittente", "Denominazione"));
                // The seller name stays as it is in the copied template, which shows that client
                // edits leave CedentePrestatore untouched.
                Assert.Equal("DITTA ESEMPIO", Valore(xml, "CedentePrestatore", "Denominazione"));
            }
            finally
            {
                // Deletes the copy even when an assertion fails, so no later run finds it.
                File.Delete(modello);
            }
        }
    }
}
