using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Visual_Metel
{
    /// <summary>
    /// Classe per modificare i dati del modello di fattura elettronica.
    /// </summary>
    internal class Modifica_dati
    {
        /// <summary>
        /// Documento XML contenente il modello di fattura.
        /// </summary>
        static XDocument modello = new XDocument();

        /// <summary>
        /// Costruttore della classe Modifica_dati. Carica e modifica il file XML con i dati del destinatario.
        /// </summary>
        public Modifica_dati()
        {
            // Impostazione del percorso della cartella di Applicazione dove si trova il file XML
            string readLocal = Path.Combine(System.Windows.Forms.Application.StartupPath, "Modello_Fattura.xml");

            // Controllo se il file XML esiste nella cartella
            if (File.Exists(readLocal))
            {
                // Carica il modello di fattura
                modello = Fattura.Load_modello(readLocal);
                System.Windows.Forms.MessageBox.Show("File XML caricato correttamente.");

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("File XML non trovato nel percorso: " + readLocal);

                System.Windows.Forms.MessageBox.Show("File XML non trovato!", "Errore", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            // Modifica del codice destinatario
            XElement codiceDestinatario = modello.Descendants("CodiceDestinatario").FirstOrDefault();
            XElement pecDestinatario = modello.Descendants("PECDestinatario").FirstOrDefault();
            if (codiceDestinatario != null)
            {
                codiceDestinatario.Value = Form6.codiceDestinatario; // Imposta nuovo codice destinatario
            }

            // Modifica del PEC destinatario (se necessario)
            if (pecDestinatario != null)
            {
                pecDestinatario.Value = Form6.indirizzoPec; // Imposta nuova PEC destinatario
            }

            // Modifica del nome del destinatario
            var denominazioneDestinatario = modello.Descendants()
                .Where(e => e.Name.LocalName == "Denominazione" &&
                            e.Parent.Name.LocalName == "Anagrafica" &&
                            e.Parent.Parent.Name.LocalName == "DatiAnagrafici" &&
                            e.Parent.Parent.Parent.Name.LocalName == "CessionarioCommittente")
                .FirstOrDefault();

            // Aggiorna il valore se il campo esiste
            if (denominazioneDestinatario != null)
            {
                denominazioneDestinatario.Value = Form6.denominazione; // Sostituisce il valore con la nuova denominazione
            }

            if (File.Exists(readLocal)) modello.Save(readLocal);
        }
    }
}
