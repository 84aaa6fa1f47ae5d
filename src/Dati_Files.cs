/*
 * Plain data holder pairing a brand code and producer with a path string.
 */
namespace Visual_Metel
{
    public class Dati_Files
    {
        public string Sigla_Marchio { get; set; }
        public string Produttore { get; set; }
        public string Percorso { get; set; }
    }
}
