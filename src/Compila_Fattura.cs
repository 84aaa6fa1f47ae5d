/*
 * Loads a compacted quote from a JSON file chosen by the user and turns it into invoice data. The
 * click handler deserializes the file into MyJsonObject items and builds one table row per item,
 * recomputing the line amount and VAT from price, pieces, multiplier and rate. It then merges rows
 * with the same description into groupedDataTable and stores the overall totals in the public
 * fields. Those fields and the static percorso are set only by this handler, so callers must read
 * them after it has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Visual_Metel
{
    public class Compila_Fattura
    {
        public string filePath = "";
        /// <summary>
        /// Static, so the chosen path is shared across all instances; it is null after a cancelled
        /// selection.
        /// </summary>
        public static string percorso = "";
        public DataTable groupedDataTable;
        public decimal importo_sum, importo_totale;
        public string importo_iva_formattato;

        /// <summary>
        /// Has the event-handler signature, but sender and e are not used, so it can also be called
        /// directly.
        /// </summary>
        public void caricaFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Ripuliamo la variabile
            percorso = null;
            //Istanziamo openfile dialog box.
            MessageBox.Show("Carica il preventivo compattato");
            OpenFileDialog open = new OpenFileDialog();

            //Inizializzazione dialog box
            open.Filter = "File JSON (*.json)|*.json";
            open.Title = "Seleziona un file";
            //Selezione file json
            if (open.ShowDialog() == DialogResult.OK)
            {
                filePath = open.FileName;
                MessageBox.Show("Hai selezionato il file: " + filePath);
                // Concatenating onto null yields just filePath, because C# treats a null string
                // operand as empty.
                percorso += filePath;
            }
            else
            {
                // Returning here skips all parsing, so filePath, groupedDataTable and the totals
                // keep whatever an earlier load left in them.
                return;
            }
            string jsonString = File.ReadAllText(filePath);
            //Creazione data table da compilare
            DataTable dataTable_righe = new DataTable();

            // Aggiungi le colonne necessarie
            dataTable_righe.Columns.Add("Numero_pezzi", typeof(int));
            dataTable_righe.Columns.Add("Sigla_Marchio", typeof(string));
            dataTable_righe.Columns.Add("Codice_Prodotto_Azienda", typeof(string));
            dataTable_righe.Columns.Add("Descrizione_Prodotto", typeof(string));
            dataTable_righe.Columns.Add("Prezzo_al_Pubblico", typeof(decimal));
            dataTable_righe.Columns.Add("Moltiplicatore_prezzo", typeof(decimal));
            dataTable_righe.Columns.Add("Importo", typeof(decimal));
            dataTable_righe.Columns.Add("Codice_Valuta", typeof(string));
            dataTable_righe.Columns.Add("Aliquota_Iva", typeof(decimal));
            dataTable_righe.Columns.Add("Importo_Iva", typeof(decimal));

            //struttura
            List<MyJsonObject> data = System.Text.Json.JsonSerializer.Deserialize<List<MyJsonObject>>(jsonString);
            // Aggiungi i dati al DataTable
            foreach (MyJsonObject obj in data)
            {
                DataRow row = dataTable_righe.NewRow();
                row["Numero_pezzi"] = obj.Numero_pezzi;
                row["Sigla_Marchio"] = obj.Sigla_Marchio;
                row["Codice_Prodotto_Azienda"] = obj.Codice_Prodotto_Azienda;
                row["Descrizione_Prodotto"] = obj.Descrizione_Prodotto;
                row["Prezzo_al_Pubblico"] = obj.Prezzo_al_Pubblico;
                // Example: 3 pieces at price 10 with multiplier 1.5 give Importo 45; at rate 0.22,
                // Importo_Iva on the next lines becomes 9.9.
                row["Importo"] = obj.Prezzo_al_Pubblico * obj.Numero_pezzi*obj.Moltiplicatore_prezzo;
                row["Codice_Valuta"] = obj.Codice_Valuta;
                row["Aliquota_Iva"] = obj.Aliquota_Iva;
                row["Importo_Iva"] = obj.Aliquota_Iva * obj.Prezzo_al_Pubblico * obj.Numero_pezzi * obj.Moltiplicatore_prezzo;

                dataTable_righe.Rows.Add(row);
            }

            // Groups on the description alone, unlike the compaction that also keys on the
            // multiplier, so lines that differ only in multiplier merge here. Pieces, Importo and
            // Importo_Iva are summed, while price, rate, brand and code come from the first row.
            // The query is lazy and only runs in the foreach that fills groupedDataTable.
            var groupedData = dataTable_righe.AsEnumerable()
    .GroupBy(row => row["Descrizione_Prodotto"])
    .Select(g => new
    {
        Numero_pezzi = g.Sum(row => row.Field<int>("Numero_pezzi")),
        Sigla_Marchio = g.First().Field<string>("Sigla_Marchio"),
        Codice_Prodotto_Azienda = g.First().Field<string>("Codice_Prodotto_Azienda"),
        Descrizione_Prodotto = g.First().Field<string>("Descrizione_Prodotto"),
        Prezzo_al_Pubblico = g.First().Field<decimal>("Prezzo_al_Pubblico"),
        Importo = g.Sum(row => row.Field<decimal>("Importo")),
        Codice_Valuta = g.First().Field<string>("Codice_Valuta"),
        Aliquota_Iva = g.First().Field<decimal>("Aliquota_Iva"),
        Importo_Iva = g.Sum(row => row.Field<decimal>("Importo_Iva"))
    });

            // Una volta raggruppato e sommato, crea un nuovo DataTable per i dati risultanti
            groupedDataTable = new DataTable();

            // Aggiungi le colonne
            groupedDataTable.Columns.Add("Numero_pezzi", typeof(int));
            groupedDataTable.Columns.Add("Sigla_Marchio", typeof(string));
            groupedDataTable.Columns.Add("Codice_Prodotto_Azienda", typeof(string));
            groupedDataTable.Columns.Add("Descrizione_Prodotto", typeof(string));
            groupedDataTable.Columns.Add("Prezzo_al_Pubblico", typeof(decimal));
            groupedDataTable.Columns.Add("Importo", typeof(decimal));
            groupedDataTable.Columns.Add("Codice_Valuta", typeof(string));
            groupedDataTable.Columns.Add("Aliquota_Iva", typeof(decimal));
            groupedDataTable.Columns.Add("Importo_Iva", typeof(decimal));

            foreach (var row in groupedData)
            {
                DataRow newRow = groupedDataTable.NewRow();
                newRow["Numero_pezzi"] = row.Numero_pezzi;
                newRow["Sigla_Marchio"] = row.Sigla_Marchio;
                newRow["Codice_Prodotto_Azienda"] = row.Codice_Prodotto_Azienda;
                newRow["Descrizione_Prodotto"] = row.Descrizione_Prodotto;
                newRow["Prezzo_al_Pubblico"] = row.Prezzo_al_Pubblico;
                newRow["Importo"] = row.Importo;
                newRow["Codice_Valuta"] = row.Codice_Valuta;
                newRow["Aliquota_Iva"] = row.Aliquota_Iva;
                newRow["Importo_Iva"] = row.Importo_Iva;
                groupedDataTable.Rows.Add(newRow);
            }

            // Totals are taken from the ungrouped rows, which gives the same sums as the grouped
            // table. With the single row above: importo_sum is 45, the VAT is 9.9 and is formatted
            // with two decimals as 9.90 using the current culture's separator, and importo_totale
            // is 54.9.
            importo_sum = dataTable_righe.AsEnumerable().Sum(row => row.Field<decimal>("Importo"));
            decimal importo_iva_sum = dataTable_righe.AsEnumerable().Sum(row => row.Field<decimal>("Importo_Iva"));
            importo_iva_formattato = importo_iva_sum.ToString("F2");
            importo_totale = importo_sum + importo_iva_sum;
        }
        /// <summary>
        /// Plain holder for customer name and address fields; nothing in this class reads or fills
        /// it.
        /// </summary>
        public class Dati_cliente
        {
            public string Denominazione { get; set; }
            public string IndirizzoVia { get; set; }
            public string NumeroCivico { get; set; }
            public string Città { get; set; }
            public string Cap { get; set; }
            public string Provincia { get; set; }

        }
        /// <summary>
        /// Shape of one JSON item; Prezzo_al_Rivenditore and Importo_Iva are read from the file but
        /// not used by the handler.
        /// </summary>
        public class MyJsonObject
        {
            public int Numero_pezzi { get; set; }
            public string Sigla_Marchio { get; set; }
            public string Codice_Prodotto_Azienda { get; set; }
            public string Descrizione_Prodotto { get; set; }
            public decimal Prezzo_al_Rivenditore { get; set; }
            public decimal Prezzo_al_Pubblico { get; set; }
            public decimal Moltiplicatore_prezzo { get; set; }
            public string Codice_Valuta { get; set; }
            public decimal Aliquota_Iva { get; set; }
            public decimal Importo_Iva { get; set; }
        }
    }
}
