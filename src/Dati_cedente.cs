/*
 * Holds identification, address, tax regime and PEC fields for one party; the constructor fills
 * every property with a fixed literal, so no field of a new instance is null or zero.
 */
namespace Visual_Metel
{
    public class Dati_cedente
    {
        public string partitaIva { get; set; }
        public string denominazione { get; set; }
        public string codiceFiscale { get; set; }
        public string indirizzoVia { get; set; }
        /// <summary>
        /// Both are int fields, so a code written with leading zeros, such as 00144, is held as
        /// 144.
        /// </summary>
        public int numeroCivico { get; set; }
        public int codiceCAP { get; set; }
        public string indirizzoComune { get; set; }
        public string indirizzoProvincia { get; set; }
        public string regimeFiscale { get; set; }
        public string indirizzoPec { get; set; }
        public Dati_cedente()
        {
            partitaIva = "00000000000";
            denominazione = " DITTA ESEMPIO ";
            codiceFiscale = "XXXYYY00A00Z000X";
            indirizzoVia = "VIA ESEMPIO";
            numeroCivico = 18;
            codiceCAP = 42044;
            indirizzoComune = "COMUNE ESEMPIO";
            indirizzoProvincia = "RE";
            regimeFiscale = "RF01";
            indirizzoPec = "DITTA.ESEMPIO@PEC.EXAMPLE";

        }
    }
}
