using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Visual_Metel.Tests
{
    /// <summary>
    /// Esegue i comandi delle finestre e risponde, da un altro thread, alle finestre modali che aprono.
    /// </summary>
    static class Finestre
    {
        /// <summary>
        /// A window without an AcceptButton throws here. Esegui then records the error and closes
        /// the window.
        /// </summary>
        public static readonly Action<Form> Ok = f => ((Button)f.AcceptButton).PerformClick();
        /// <summary>
        /// This matches the English button text.
        /// </summary>
        public static readonly Action<Form> Si = f => f.Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick();
        public static readonly Action<Form> Annulla = f => f.Close();

        // scrive il percorso nella casella "File name:" di una finestra di file e la conferma
        public static Action<Form> Scegli(string percorso) => f =>
        {
            Label etichetta = f.Controls.OfType<Label>().Single(l => l.Text == "File name:");
            // The combo box nearest in height to the label is taken as the file name box.
            f.Controls.OfType<ComboBox>().OrderBy(c => Math.Abs(c.Top - etichetta.Top)).First().Text = percorso;
            Ok(f);
        };

        // scrive il testo nella casella di un InputBox e lo conferma
        public static Action<Form> Scrivi(string testo) => f =>
        {
            f.Controls.OfType<TextBox>().Single().Text = testo;
            Ok(f);
        };

        /// <summary>
        /// Esegue il comando; ogni finestra che si apre riceve la risposta seguente, oppure viene chiusa.
        /// Restituisce il testo di ogni finestra (il messaggio, per un MessageBox).
        /// </summary>
        public static List<string> Esegui(Action comando, params Action<Form>[] risposte)
        {
            List<string> testi = new List<string>();
            // Forms open before the command are marked as seen, so only new windows get answers.
            HashSet<Form> viste = new HashSet<Form>(Aperte());
            bool finito = false;
            Thread risponditore = new Thread(() =>
            {
                int prossima = 0;
                while (!Volatile.Read(ref finito))
                {
                    // BeginInvoke needs a window handle, so only shown windows that have one are
                    // taken.
                    Form finestra = Aperte().FirstOrDefault(f => !viste.Contains(f) && f.Visible && f.IsHandleCreated);
                    if (finestra == null)
                    {
                        Thread.Sleep(50);
                        continue;
                    }
                    viste.Add(finestra);
                    // Windows beyond the given answers are closed.
                    Action<Form> risposta = prossima < risposte.Length ? risposte[prossima++] : Annulla;
                    // The answer runs on the UI thread. The command stays blocked in ShowDialog,
                    // whose message loop runs it.
                    finestra.BeginInvoke((Action)(() =>
                    {
                        lock (testi) testi.Add(Testo(finestra));
                        try
                        {
                            risposta(finestra);
                        }
                        catch (Exception errore)
                        {
                            // una risposta fallita chiude la finestra, perché il test finisca e fallisca
                            lock (testi) testi.Add(errore.ToString());
                            finestra.Close();
                        }
                    }));
                }
            });
            risponditore.Start();
            try
            {
                comando();
            }
            finally
            {
                // The flag is set even if the command throws, so the responder thread always ends.
                Volatile.Write(ref finito, true);
                risponditore.Join();
            }
            return testi;
        }

        public static void Clicca(Form finestra, string voce)
        {
            finestra.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(menu => menu.DropDownItems.OfType<ToolStripMenuItem>())
                .Single(v => v.Text == voce).PerformClick();
        }

        public static DataGridView Griglia(Form finestra) => finestra.Controls.OfType<DataGridView>().Single();

        // scrive nella cella come farebbe l'utente: la cella deve potersi modificare
        public static void Modifica(Form finestra, int riga, string colonna, string valore)
        {
            DataGridView griglia = Griglia(finestra);
            griglia.CurrentCell = griglia.Rows[riga].Cells[colonna];
            Assert.True(griglia.BeginEdit(true), "la cella " + colonna + " non si può modificare");
            griglia.EditingControl.Text = valore;
            griglia.EndEdit();
        }

        public static string Cartella()
        {
            string cartella = Path.Combine(Path.GetTempPath(), "Visual_Metel.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            return cartella;
        }

        static List<Form> Aperte()
        {
            while (true)
            {
                try
                {
                    // OpenForms can change while it is being copied from this thread. The copy is
                    // retried until it succeeds.
                    return Application.OpenForms.Cast<Form>().ToList();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        static string Testo(Form finestra)
        {
            // A form with a private msgbox_text field gives its message. Any other window gives
            // its title.
            FieldInfo messaggio = finestra.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return messaggio != null ? (string)messaggio.GetValue(finestra) : finestra.Text;
        }
    }
}
