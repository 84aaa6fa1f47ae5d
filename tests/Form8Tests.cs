/*
 * Checks the window that holds the list of price-list files. One test edits and saves the list
 * through the main window and reopens it here. The others check counting a file's lines and
 * deleting rows. A new window starts with three rows, which the assertions rely on.
 */
using static Visual_Metel.Tests.Finestre;

namespace Visual_Metel.Tests
{
    public class Form8Tests
    {
        /// <summary>
        /// Reads the first column of every real row, skipping the placeholder row for new input.
        /// </summary>
        static List<string> Sigle(Form form) => Griglia(form).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value).ToList();

        // come un clic sull'intestazione della riga: la riga diventa quella corrente e la sola selezionata
        static void Seleziona(Form form, int riga)
        {
            // The current cell is set first, and the selection is cleared afterwards, so only the
            // chosen row ends up selected.
            Griglia(form).CurrentCell = Griglia(form).Rows[riga].Cells[0];
            Griglia(form).ClearSelection();
            Griglia(form).Rows[riga].Selected = true;
        }

        [Fact]
        public void ListaFilesMetel_SalvataSiRiapreIntera()
        {
            string lista = Path.Combine(Cartella(), "Files Metel.json");
            List<string> sigleIniziali = null;
            using (Form2 form = new Form2())
            {
                form.Show();
                Esegui(() => Clicca(form, "Lista files Metel"), f =>
                {
                    sigleIniziali = Sigle(f);
                    Clicca(f, "Aggiungi record");
                    Modifica(f, 3, "dataGridViewTextBoxColumn1", "ABB");
                    // The new record appears at index 3, after the three starting rows.
                    Modifica(f, 3, "dataGridViewTextBoxColumn3", "/listini/ABBLSP021.TXT");
                    Clicca(f, "Salva su file");
                    f.Close();
                }, Scegli(lista), Ok);
            }
            Assert.Equal(new[] { "AVE", "BTI", "VIW" }, sigleIniziali);
            using (Form8 form = new Form8())
            {
                form.Show();
                Esegui(() => Clicca(form, "Apri lista files Metel"), Scegli(lista), Ok);
                // Four rows rather than seven show that loading replaces the starting rows instead
                // of adding to them.
                Assert.Equal(new[] { "AVE", "BTI", "VIW", "ABB" }, Sigle(form));
                Assert.Equal("/listini/ABBLSP021.TXT", Griglia(form).Rows[3].Cells[2].Value);
            }
        }

        [Fact]
        public void Test_ContaLeRigheDelFileDellaRigaSelezionata()
        {
            string listino = Path.Combine(Cartella(), "AVELSP021.TXT");
            // The header line is counted too, so four lines give 4.
            File.WriteAllLines(listino, new[] { "testata", "articolo 1", "articolo 2", "articolo 3" });
            using (Form8 form = new Form8())
            {
                form.Show();
                Modifica(form, 0, "dataGridViewTextBoxColumn3", listino);
                Seleziona(form, 0);
                // The first dialog is confirmed with Si, and the result message is closed with Ok.
                Assert.Equal("Righe trovate: 4", Esegui(() => Clicca(form, "Test"), Si, Ok).Last());
            }
        }

        [Fact]
        public void Elimina_RimuoveLaRigaSelezionata_ESenzaSelezioneLoDice()
        {
            using (Form8 form = new Form8())
            {
                form.Show();
                Seleziona(form, 1);
                // Deleting index 1 of the three starting rows removes the middle one.
                Clicca(form, "Elimina record");
                Assert.Equal(new[] { "AVE", "VIW" }, Sigle(form));

                // l'ultima riga, che è anche quella corrente
                Seleziona(form, 1);
                Clicca(form, "Elimina record");
                Assert.Equal(new[] { "AVE" }, Sigle(form));

                Griglia(form).ClearSelection();
                // With no row selected, deleting only shows a message, and the rows stay as they
                // were.
                Assert.Equal("Seleziona una riga da eliminare.", Esegui(() => Clicca(form, "Elimina record"), Ok).Single());
                Assert.Equal(new[] { "AVE" }, Sigle(form));
            }
        }
    }
}
