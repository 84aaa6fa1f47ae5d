/*
 * Keeps an editable list of brand code, producer and file path records in a static list shown in a
 * grid. The constructor fills the list with three preset entries. Menu handlers load the list from
 * a JSON file, save it to one, append a blank entry or remove the selected row, and rebind the
 * grid after each change so it shows the current list. The test handler copies the selected row's
 * brand code and path into static fields, then counts the lines of the file at that path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;

namespace Visual_Metel
{
    public partial class Form8 : Form
    {
        /// <summary>
        /// Static, so every Form8 instance shares this one list; loading replaces it, while add and
        /// delete change it in place.
        /// </summary>
        public static List<Dati_Files> datiFiles;
        public static string percorso = "";
        public static string siglaMarchio = "";
        public static MioPreventivo nuovoPreventivo;
        public Form8()
        {
            InitializeComponent();
            PopolaDataGridView();
            Icon = new Icon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "icon3.ico"));

        }


        /// <summary>
        /// Any list held before construction is discarded and replaced by these three fixed
        /// entries.
        /// </summary>
        private void PopolaDataGridView()
        {
            datiFiles = new List<Dati_Files>
            {
                new Dati_Files { Sigla_Marchio = "AVE",Produttore = "AVE",Percorso =@"C:\\Listini Metel\AVELSP021.TXT"},
                new Dati_Files { Sigla_Marchio = "BTI",Produttore = "bTICINO",Percorso =@"C:\\Listini Metel\BTILSP021.TXT"},
                new Dati_Files { Sigla_Marchio = "VIW",Produttore = "VIMAR",Percorso =@"C:\\Listini Metel\VIWLSP021.TXT"}
            };

            dataGridView1.DataSource = datiFiles;
           
            

        }


        private void salvaSuFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list is serialized before the dialog opens, so cancelling simply drops the text;
            // property names become the JSON keys that loading reads back.
            string json = JsonSerializer.Serialize(datiFiles);
            
            using (SaveFileDialog salvaFile = new SaveFileDialog())
            {
                salvaFile.Filter = "File JSON (*.json)|*.json";
                salvaFile.FileName = "Files Metel.json";

                if (salvaFile.ShowDialog() == DialogResult.OK)
                {
                    // WriteAllText replaces the contents of an existing file of the same name.
                    File.WriteAllText(salvaFile.FileName, json);
                    MessageBox.Show("File salvato correttamente!");
                }            
                
            }
        }

        private void aggiungiRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {            
           datiFiles.Add(new Dati_Files { Sigla_Marchio = "", Produttore = "", Percorso = @"C:\\Listini Metel\" });
           // A plain List raises no change notifications, so clearing and resetting DataSource
           // makes the grid rebuild its rows and show the new entry.
           dataGridView1.DataSource = null;
           dataGridView1.DataSource = datiFiles;

        }

        private void apriListaFilesMetelToolStripMenuItem_Click(object sender, EventArgs e)
        {
           percorso = null;

           using (OpenFileDialog openFileDialog = new OpenFileDialog())
           {
                
                openFileDialog.Filter = "File JSON (*.json)|*.json";
                openFileDialog.Title = "Seleziona un file";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string path = openFileDialog.FileName;
                    MessageBox.Show("Hai selezionato il file: " + path);
                    // Concatenating onto null yields just the path, e.g. null + "C:\a.json" gives
                    // "C:\a.json".
                    percorso += path;
                    string json = File.ReadAllText(percorso);
                    datiFiles = JsonSerializer.Deserialize<List<Dati_Files>>(json);
                    dataGridView1.DataSource = null;
                    dataGridView1.DataSource = datiFiles;
            
                }
            }
            
            

        }

        private void eliminaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                // The row index matches the list index because the grid is bound straight to the
                // list, row for row.
                int indice = dataGridView1.SelectedRows[0].Index;
                datiFiles.RemoveAt(indice);
                ((CurrencyManager)BindingContext[datiFiles]).Refresh();
                dataGridView1.DataSource = null;
                dataGridView1.DataSource = datiFiles;
            }
            else
            {
                MessageBox.Show("Seleziona una riga da eliminare.");
            }

        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult risposta = MessageBox.Show("Vuoi selezionare questa riga ?", "Conferma", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            
            if (risposta == DialogResult.Yes)
            {
                if (dataGridView1.SelectedRows.Count > 0)
                {
                    DataGridViewRow riga = dataGridView1.SelectedRows[0];

                    // Cells 0 and 2 follow the designer's column order: brand code, then path.
                    siglaMarchio = riga.Cells[0].Value.ToString();
                    percorso = riga.Cells[2].Value.ToString();
                    

                    // Forza la pulizia immediata della memoria
                    
                    GC.GetTotalMemory(true);

                    // Ottiene un enumerable lazy
                    var righe = new StreamReaderEnumerable(percorso);

                    // Conta le righe lette
                    int totaleRighe = righe.Count();

                    // Mostra il risultato
                    MessageBox.Show("Righe trovate: " + totaleRighe.ToString());


                }

            }
            
        }
    }
}
