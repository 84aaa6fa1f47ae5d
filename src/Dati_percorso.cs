/*
 * Declares an empty class with no members, so its instances carry no data.
 */
namespace Visual_Metel
{
    public class Dati_percorso
    {
    }
}
