/*
 * Holds identification, address, recipient code and country fields for one party; a new instance
 * starts with empty strings and zero numbers, apart from two literal defaults.
 */
namespace Visual_Metel
{
    public class Dati_cessionari
    {
        public string partitaIva { get; set; }
        public string denominazione { get; set; }
        public string codiceFiscale { get; set; }
        public string indirizzoVia { get; set; }
        public int numeroCivico { get; set; }
        public int codiceCAP { get; set; }
        public string indirizzoComune { get; set; }
        public string indirizzoProvincia { get; set; }
        public string regimeFiscale { get; set; }
        public string indirizzoPec { get; set; }
        public string codiceDestinatario { get; set; }
        public string indirizzoNazione { get; set; }
        /// <summary>
        /// regimeFiscale is the only property not assigned here, so it starts as null while the
        /// other strings start as empty strings.
        /// </summary>
        public Dati_cessionari()
        {
            partitaIva = "";
            denominazione = "";
            codiceFiscale = "";
            indirizzoVia = "";
            numeroCivico = 0;
            codiceCAP = 0;
            indirizzoComune = "";
            indirizzoProvincia = "";
            indirizzoPec = "";
            // The recipient code defaults to seven zeros as a string, and the country defaults to
            // "IT".
            codiceDestinatario = "0000000";
            indirizzoNazione = "IT";

        }
    }
}
