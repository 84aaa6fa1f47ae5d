using System.Collections;

namespace Visual_Metel
{
    /// <summary>
    /// Legge le righe di un file di testo una alla volta, solo quando vengono richieste.
    /// </summary>
    public class StreamReaderEnumerable : IEnumerable<string>
    {
        private readonly string percorsoFile;

        public StreamReaderEnumerable(string percorsoFile)
        {
            this.percorsoFile = percorsoFile;
        }

        public IEnumerator<string> GetEnumerator()
        {
            using (StreamReader lettore = new StreamReader(percorsoFile))
            {
                string riga;
                while ((riga = lettore.ReadLine()) != null)
                {
                    yield return riga;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
