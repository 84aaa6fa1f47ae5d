// Stand-in for the Microsoft.VisualBasic assembly, which Debian's Mono lacks: only Interaction.InputBox(prompt, title, default).
namespace Microsoft.VisualBasic
{
    /// <summary>
    /// Unlike Microsoft.VisualBasic's InputBox, Title and DefaultResponse have no default values
    /// here, and there are no XPos and YPos parameters, so every call must pass all three
    /// arguments.
    /// </summary>
    public static class Interaction
    {
        // A small modal dialog: returns the text on OK, "" on Annulla or close.
        public static string InputBox(string Prompt, string Title, string DefaultResponse)
        {
            using (Form finestra = new Form())
            {
                Label etichetta = new Label { Text = Prompt, Location = new Point(12, 12), Size = new Size(360, 20) };
                TextBox testo = new TextBox { Text = DefaultResponse, Location = new Point(12, 36), Size = new Size(360, 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 68) };
                Button annulla = new Button { Text = "Annulla", DialogResult = DialogResult.Cancel, Location = new Point(297, 68) };
                finestra.Text = Title;
                finestra.ClientSize = new Size(384, 104);
                finestra.FormBorderStyle = FormBorderStyle.FixedDialog;
                finestra.StartPosition = FormStartPosition.CenterScreen;
                finestra.MinimizeBox = finestra.MaximizeBox = false;
                finestra.Controls.AddRange(new Control[] { etichetta, testo, ok, annulla });
                finestra.AcceptButton = ok;
                finestra.CancelButton = annulla;
                return finestra.ShowDialog() == DialogResult.OK ? testo.Text : "";
            }
        }
    }
}
