/*
 * Main window of the program. It turns a Metel price list text file into a JSON catalog, opens a
 * JSON catalog into the grid, and copies the articles with a positive quantity into the static
 * quote list. It also loads and saves the quote list and opens the other windows modally. A
 * catalog must be opened before articles can be added, because the local list starts empty.
 */
using Newtonsoft.Json;

namespace Visual_Metel
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Static, so the quote outlives each Form2 instance. Adding to it appends; only opening a
        /// quote clears it first.
        /// </summary>
        public static List<MioPreventivo> preventivo_list = new List<MioPreventivo>();
        /// <summary>
        /// Bound to the grid when a catalog is opened; quantities typed into the grid land in these
        /// objects.
        /// </summary>
        private List<MioCatalogo> catalogo = new List<MioCatalogo>();

        public Form2()
        {
            InitializeComponent();
            // The icon path is built from the executable's folder, not from the current working
            // directory.
            Icon = new Icon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "icon3.ico"));
        }

        private void convertiListinoMetelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog apriFile = new OpenFileDialog())
            using (SaveFileDialog salvaFile = new SaveFileDialog())
            {
                apriFile.Filter = "Listino Metel (*.TXT)|*.TXT;*.txt";
                apriFile.Title = "Seleziona un listino Metel";
                salvaFile.Filter = "File JSON (*.json)|*.json";
                salvaFile.Title = "Salva il catalogo";

                // The save dialog appears only after a file has been chosen to open, and
                // cancelling either one stops before anything is read.
                if (apriFile.ShowDialog() != DialogResult.OK || salvaFile.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                //la prima riga di un file Metel è la testata, le altre sono gli articoli
                List<MioListino> listino = new StreamReaderEnumerable(apriFile.FileName).Skip(1).Select(riga => new MioListino(riga)).ToList();
                // ToList above reads the whole file before writing, so a 101-line file saves 100
                // articles, since the header line is skipped.
                MioListino.SalvaSuFileJson(listino, salvaFile.FileName);
                MessageBox.Show("Articoli salvati: " + listino.Count);
            }
        }

        private void apriCatalogoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog apriFile = new OpenFileDialog())
            {
                apriFile.Filter = "File JSON (*.json)|*.json";
                apriFile.Title = "Seleziona un catalogo";

                if (apriFile.ShowDialog() == DialogResult.OK)
                {
                    // Replaces the catalog entirely, so quantities typed into the previous one are
                    // lost.
                    catalogo = MioCatalogo.LeggiCatalogoDaFile(apriFile.FileName).ToList();
                    bindingSource1.DataSource = catalogo;
                }
            }
        }

        private void listaFilesMetelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Form8().ShowDialog();
        }

        private void aggiungiAlPreventivoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so a quantity typed but not confirmed is
            // counted.
            dataGridView1.EndEdit();
            List<MioCatalogo> scelti = catalogo.Where(articolo => articolo.Numero_pezzi > 0).ToList();
            if (scelti.Count == 0)
            {
                MessageBox.Show("Nessun articolo ha Numero_pezzi maggiore di zero.");
                return;
            }
            //MioPreventivo ha gli stessi campi di MioCatalogo: li copio passando per il json
            preventivo_list.AddRange(JsonConvert.DeserializeObject<List<MioPreventivo>>(JsonConvert.SerializeObject(scelti)));
            MessageBox.Show("Articoli aggiunti al preventivo: " + scelti.Count);
        }

        private void apriPreventivoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog apriFile = new OpenFileDialog())
            {
                apriFile.Filter = "File JSON (*.json)|*.json";
                apriFile.Title = "Seleziona un preventivo";

                if (apriFile.ShowDialog() == DialogResult.OK)
                {
                    IEnumerable<MioPreventivo> letto = MioPreventivo.LeggiCatalogoDaFile(apriFile.FileName);
                    // Clearing first makes opening a quote a replacement rather than an addition.
                    preventivo_list.Clear();
                    preventivo_list.AddRange(letto);
                    MessageBox.Show("Articoli nel preventivo: " + preventivo_list.Count);
                }
            }
        }

        private void salvaPreventivoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog salvaFile = new SaveFileDialog())
            {
                salvaFile.Filter = "File JSON (*.json)|*.json";
                salvaFile.Title = "Salva il preventivo";

                if (salvaFile.ShowDialog() == DialogResult.OK)
                {
                    MioPreventivo.SalvaSuFileJson(preventivo_list, salvaFile.FileName);
                }
            }
        }

        private void preventivoCompattoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Form4().ShowDialog();
        }

        private void datiCedenteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Form5 and Form6 keep their data in static fields, so edits survive closing these
            // windows.
            new Form5().ShowDialog();
        }

        private void datiClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Form6().ShowDialog();
        }
    }
}
