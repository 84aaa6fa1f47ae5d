/*
 * Holds one catalog row together with its VAT rate, and rebuilds a whole catalog from a JSON file
 * written as an array of such rows. Json.NET creates each row with the parameterless constructor
 * and then fills the public properties whose names match the JSON keys.
 */
using Newtonsoft.Json;

namespace Visual_Metel
{
    /// <summary>
    /// Questa Classe serve a prendere i dati con iva del MioCatalogo.
    /// </summary>
    public class MioCatalogo
    {


        public int Numero_pezzi { get; set; }
        public string? Sigla_Marchio { get; set; }
        public string? Codice_Prodotto_Azienda { get; set; }
        /// <summary>
        /// Stored as a number, so leading zeros of the code are not kept.
        /// </summary>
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

        /// <summary>
        /// Stays 0 when the JSON row has no such key.
        /// </summary>
        public decimal Aliquota_Iva { get; set; }








        // Metodo per leggere il catalogo da un file
        public static IEnumerable<MioCatalogo> LeggiCatalogoDaFile(string percorsoFile)
        {

            // Reads the whole file into memory at once; a missing file throws, and a file holding
            // only JSON null returns null.
            return JsonConvert.DeserializeObject<IEnumerable<MioCatalogo>>(File.ReadAllText(percorsoFile));
        }


        /// <summary>
        /// Used by Json.NET to create each element before setting its properties.
        /// </summary>
        public MioCatalogo()
        {
        }

    }
  }
