using Newtonsoft.Json;

namespace Visual_Metel
{
    /// <summary>
    /// Questa classe serve a caricare il file MioCatalogo da file json
    /// </summary>
    public class Leggi_json
    {
        // Metodo per leggere il catalogo da un file
        public static IEnumerable<MioCatalogo> LeggiCatalogoDaFile(string percorsoFile)
        {
            
            return JsonConvert.DeserializeObject<IEnumerable<MioCatalogo>>(File.ReadAllText(percorsoFile));
        }



    }
}
