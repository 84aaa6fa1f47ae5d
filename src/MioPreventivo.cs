/*
 * Carries quote rows with VAT rate and VAT amounts, and saves or reloads a list of them as
 * indented JSON. Loading stores the result in a static field shared by the whole program, so the
 * last loaded list stays reachable after the call. Saving writes the file first and only then
 * shows a confirmation box.
 */
using Newtonsoft.Json;

namespace Visual_Metel
{
    /// <summary>
    /// Questa Classe serve a prendere i dati con iva del MioPreventivo.
    /// </summary>


    public class MioPreventivo
    {

        /// <summary>
        /// Starts as an empty list, so code reading it before any load gets no rows instead of
        /// null; each successful load replaces it.
        /// </summary>
        public static IEnumerable<MioPreventivo> catalogo = new List<MioPreventivo>();
        public int Numero_pezzi { get; set; }
        public string? Sigla_Marchio { get; set; }
        public string? Codice_Prodotto_Azienda { get; set; }
        public decimal Codice_EAN { get; set; }
        public string? Descrizione_Prodotto { get; set; }
        public decimal Quantità_cartone { get; set; }
        public decimal Quantità_multipla_ordinazione { get; set; }
        public decimal Quantità_minima_ordinazione { get; set; }
        public decimal Quantità_massima_ordinazione { get; set; }
        public string? Lead_Time { get; set; }
        public decimal Prezzo_al_Rivenditore { get; set; }
        public decimal Prezzo_al_Pubblico { get; set; }
        public decimal Moltiplicatore_prezzo { get; set; }
        public string? Codice_Valuta { get; set; }
        public string? Unità_di_misura { get; set; }
        public decimal Prodotto_Composto { get; set; }
        public string? Stato_prodotto { get; set; }
        public DateTime Data_ultima_variazione { get; set; }
        public string? Famiglia_di_sconto { get; set; }
        public string? Famiglia_statistica { get; set; }
        public string? Codice_Electrocod { get; set; }
        public string? Codice_Barcode { get; set; }
        public string? Qualificatore_codice_barcode { get; set; }

        public decimal Aliquota_Iva { get; set; }

        /// <summary>
        /// Not computed in this class; whatever value the caller sets is written to and read back
        /// from JSON unchanged.
        /// </summary>
        public decimal Importo_con_Iva { get; set; }
        public decimal Importo_Iva { get; set; }




        // Metodo per salvare il catalogo in un file json
        public static void SalvaSuFileJson(IEnumerable<MioPreventivo> Catalogo, string percorsoFile)
        {
            // Serializza il catalogo in formato JSON
            var converted = JsonConvert.SerializeObject(Catalogo, Formatting.Indented);

            // Salva il file JSON nel percorso specificato
            File.WriteAllText(percorsoFile, converted);
            // Reached only if the write succeeded, since an exception from WriteAllText skips this
            // message.
            MessageBox.Show($"Hai salvato il file: {percorsoFile}");
        }





        /// <summary>
        /// Deserializes the file into the shared static catalogo field and returns that same
        /// reference.
        /// </summary>
        public static IEnumerable<MioPreventivo> LeggiCatalogoDaFile(string percorsoFile)
        {

            // The using block closes the file even when deserialization throws.
            using (StreamReader lettore = new StreamReader(percorsoFile))
            {





                // Restituisce il catalogo deserializzato
                catalogo = JsonConvert.DeserializeObject<IEnumerable<MioPreventivo>>(lettore.ReadToEnd());

            }
            // If deserialization threw, the assignment never ran and catalogo still holds the
            // previous list.
            return catalogo;

        }

    }
}
