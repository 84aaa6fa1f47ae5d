using Newtonsoft.Json;

namespace Visual_Metel
{

    /// <summary>
    /// Questa Classe serve a prendere i dati del MioListino.
    /// </summary>
    public class MioListino
    {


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


        /// <summary>
        /// Prende una riga del listino, la divide, e assegna i valori ad ogni attributo MioListino.
        /// </summary>
        /// <param name="riga">Riga a lunghezza fissa del listino.</param>
        public MioListino(string riga)
        {
            Sigla_Marchio = riga.Substring(0, 3);
            Codice_Prodotto_Azienda = riga.Substring(3, 16);
            Codice_EAN = decimal.Parse(riga.Substring(19, 13));
            Descrizione_Prodotto = riga.Substring(32, 43);
            Quantità_cartone = decimal.Parse(riga.Substring(75, 5));
            Quantità_multipla_ordinazione = decimal.Parse(riga.Substring(80, 5));
            Quantità_minima_ordinazione = decimal.Parse(riga.Substring(85, 5));
            Quantità_massima_ordinazione = decimal.Parse(riga.Substring(90, 6));
            Lead_Time = riga.Substring(96, 1);
            Prezzo_al_Rivenditore = decimal.Parse(riga.Substring(97, 11)) / 100;
            Prezzo_al_Pubblico = decimal.Parse(riga.Substring(108, 11)) / 100;
            Moltiplicatore_prezzo = decimal.Parse(riga.Substring(119, 6));
            Codice_Valuta = riga.Substring(125, 3);
            Unità_di_misura = riga.Substring(128, 3);
            Prodotto_Composto = decimal.Parse(riga.Substring(131, 1));
            Stato_prodotto = riga.Substring(132, 1);
            Data_ultima_variazione =
                DateTime.ParseExact(riga.Substring(133, 8), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            Famiglia_di_sconto = riga.Substring(141, 18);
            Famiglia_statistica = riga.Substring(159, 18);
            Codice_Electrocod = riga.Substring(177, 20);
            Codice_Barcode = riga.Substring(197, 35);
            Qualificatore_codice_barcode = riga.Substring(232, 1);
        }

        /// <summary>
        /// Salva i valori del listino in un file json.
        /// </summary>
        /// <param name="Catalogo">Parametro di tipo MioListino, che saranno i nostri valori in ingresso.</param>
        /// <param name="percorsoFile"> Percorso e nome con cui voglio salvare il file.json. </param>
        public static void SalvaSuFileJson(IEnumerable<MioListino> Catalogo, string percorsoFile)
        {
            // Serializza il catalogo in formato JSON
            var converted = JsonConvert.SerializeObject(Catalogo, Formatting.Indented);
            // Salva il file JSON nel percorso specificato
            File.WriteAllText(percorsoFile, converted);
        }
    }
}
