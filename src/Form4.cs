/*
 * Shows a grouped quote in a grid and turns it into an Italian electronic invoice XML file. On the
 * invoice menu command, an embedded FatturaElettronica template is parsed and its sample line
 * removed. Its header is filled with the invoice number the user types, today's date, and supplier
 * and client data read from static fields of Form5 and Form6. One DettaglioLinee is then appended
 * per grouped product, while taxable and tax totals per VAT rate build up in static fields; these
 * become one DatiRiepilogo per rate used before the file is saved under a name the user enters.
 * The grid and the invoice both read lista_compattata of the form's own Compatta_preventivo
 * instance, and the second menu command opens Form9 modally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Visual_Metel
{
    /// <summary>
    /// Window that binds the compacted quote rows to a grid and writes them out as an invoice XML;
    /// all invoice work happens inside the single click handler
    /// scriviFatturaToolStripMenuItem_Click.
    /// </summary>
    public class Form4 : Form
    {

       /// <summary>
       /// Row type produced by the grouping in the invoice handler: Numero_pezzi holds the summed
       /// pieces of a group, and every other property is copied from the group's key or its first
       /// entry.
       /// </summary>
       public class MyJsonObject
        {
         /// <summary>
         /// Summed over all entries sharing code, description and multiplier; converted to decimal
         /// for the Quantita element.
         /// </summary>
         public int Numero_pezzi { get; set; }
            public string Sigla_Marchio { get; set; }
            public string Codice_Prodotto_Azienda { get; set; }
            public string Descrizione_Prodotto { get; set; }
            public decimal Prezzo_al_Rivenditore { get; set; }
            public decimal Prezzo_al_Pubblico { get; set; }
            /// <summary>
            /// Factor applied to Prezzo_al_Pubblico for each line total, and part of the grouping
            /// key, so the same product at two multipliers gives two invoice lines; for example
            /// 0.80 becomes a SC discount of 20.00.
            /// </summary>
            public decimal Moltiplicatore_prezzo { get; set; }

            public string Codice_Valuta { get; set; }
            /// <summary>
            /// Stored as a fraction: the code multiplies it by 100 for the AliquotaIVA text, so
            /// 0.22 is written as 22.00, and uses it unscaled as the multiplier in the tax sum.
            /// </summary>
            public decimal Aliquota_Iva { get; set; }
            public decimal Importo_Iva { get; set; }
        }
        /// <summary>
        /// Per-instance source of both the grid rows (set in the constructor) and the invoice lines
        /// (grouped in the click handler).
        /// </summary>
        public Compatta_preventivo preventivo_compatto = new Compatta_preventivo();
        public static string preventivo_completo = "";
        /// <summary>
        /// Static fields are shared by every Form4 instance, so their values persist between
        /// windows and clicks.
        /// </summary>
        public static decimal ImportoTotale = 0.00m;
        public static decimal ImportoIva = 0.00m;
        public static decimal Imponibile = 0.00m;
        public static decimal prezzo_totale = 0.00m;
        /// <summary>
        /// Per-rate tax accumulators; the click handler zeroes all four before its loop and adds
        /// one rounded amount per product line of the matching rate.
        /// </summary>
        public static decimal Iva4x100 = 0.00m;
        public static decimal Iva5x100 = 0.00m;
        public static decimal Iva10x100 = 0.00m;
        public static decimal Iva22x100 = 0.00m;
        /// <summary>
        /// Per-rate taxable accumulators, filled in the same loop as the tax ones and written into
        /// the DatiRiepilogo blocks; a block is emitted only when its amount is above zero.
        /// </summary>
        public static decimal Importo4x100 = 0.00m;
        public static decimal Importo5x100 = 0.00m;
        public static decimal Importo10x100 = 0.00m;
        public static decimal Importo22x100 = 0.00m;

        /// <summary>
        /// Static initializers run once, when Form4 is first used, so these strings snapshot the
        /// Form5 values at that moment; later changes in Form5 do not reach them, while the click
        /// handler reads Form5 directly.
        /// </summary>
        public static string _Denominazione_Cedente = Form5.denominazione;
        public static string Via = Form5.indirizzoVia;
        public static string Num_civico = Form5.numeroCivico.ToString();
        public static string Comune = Form5.indirizzoComune;
        public static string CAP_Cedente = Form5.codiceCAP.ToString();
        /// <summary>
        /// Same one-time snapshot as above, taken from Form6.
        /// </summary>
        public static string _Denominazione_Cliente = Form6.denominazione;
        public static string IndirizzoVia = Form6.indirizzoVia;
        public static string NumeroCivico = Form6.numeroCivico.ToString();
        public static string Città = Form6.indirizzoComune;
        public static string CAP_Cliente = Form6.codiceCAP.ToString();
        public static string Provincia = Form6.indirizzoProvincia;
        
        /// <summary>
        /// Builds the controls, loads the window icon from the application folder and binds the
        /// grid to the compacted list.
        /// </summary>
        public Form4()
        {
            InitializeComponent();
            // Path.Combine with the base directory makes the icon lookup independent of the
            // working directory; if icon3.ico is absent the Icon constructor throws and the form
            // is not created.
            this.Icon = new Icon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "icon3.ico"));
            try
            {
                // Replaces the BindingSource set in InitializeComponent; the grid columns keep
                // working because AutoGenerateColumns is false and each column binds by
                // DataPropertyName.
                dataGridView1.DataSource = preventivo_compatto.lista_compattata;
            }

            catch (ArgumentNullException)
            {
                // Reached only when this assignment raises ArgumentNullException; the form still
                // opens, with the grid bound to the designer BindingSource.
                MessageBox.Show("File non non caricato", "ATTENZIONE!", MessageBoxButtons.OK);
            }
        }

        public string _path = "";
 
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Static and rebuilt from the template at the start of every invoice click, so each click
        /// starts from the unmodified template rather than from the previous result.
        /// </summary>
        private static XDocument xmlDoc = null;

        /// <summary>
        /// Invoice template: only the root carries the p: prefix, so its children have no namespace
        /// and the handler can look them up by plain local names. Fields the handler never
        /// overwrites, such as IdTrasmittente, ProgressivoInvio, FormatoTrasmissione, TipoDocumento
        /// and Divisa, are saved exactly as written here.
        /// </summary>
        private string Modello_Fattura =
            "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n" +
            "<p:FatturaElettronica xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\" xmlns:p=\"http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2\" versione=\"FPR12\" SistemaEmittente=\"FEL18 v214\">\r\n" +
            "    <FatturaElettronicaHeader>\r\n" +
            "        <DatiTrasmissione>\r\n" +
            "            <IdTrasmittente>\r\n" +
            "                <IdPaese>IT</IdPaese>\r\n" +
            "                <IdCodice>RSSMRA80A01H501X</IdCodice>\r\n" +
            "            </IdTrasmittente>\r\n" +
            "            <ProgressivoInvio>0000f</ProgressivoInvio>\r\n" +
            "            <FormatoTrasmissione>FPR12</FormatoTrasmissione>\r\n" +
            "            <CodiceDestinatario>0000000</CodiceDestinatario>\r\n" +
            "        </DatiTrasmissione>\r\n" +
            "        <CedentePrestatore>\r\n" +
            "            <DatiAnagrafici>\r\n" +
            "                <IdFiscaleIVA>\r\n" +
            "                    <IdPaese>IT</IdPaese>\r\n" +
            "                    <IdCodice>01234567890</IdCodice>\r\n" +
            "                </IdFiscaleIVA>\r\n" +
            "                <CodiceFiscale>RSSMRA80A01H501X</CodiceFiscale>\r\n" +
            "                <Anagrafica>\r\n" +
            "                    <Denominazione>IMPIANTI ESEMPIO DI MARIO ROSSI</Denominazione>\r\n" +
            "                </Anagrafica>\r\n" +
            "                <RegimeFiscale>RF01</RegimeFiscale>\r\n" +
            "            </DatiAnagrafici>\r\n" +
            "            <Sede>\r\n" +
            "                <Indirizzo>VIA ROMA</Indirizzo>\r\n" +
            "                <NumeroCivico>1</NumeroCivico>\r\n" +
            "                <CAP>00100</CAP>\r\n" +
            "                <Comune>ROMA</Comune>\r\n" +
            "                <Provincia>RM</Provincia>\r\n" +
            "                <Nazione>IT</Nazione>\r\n" +
            "            </Sede>\r\n" +
            "        </CedentePrestatore>\r\n" +
            "        <CessionarioCommittente>\r\n" +
            "            <DatiAnagrafici>\r\n" +
            "                <IdFiscaleIVA>\r\n" +
            "                    <IdPaese>IT</IdPaese>\r\n" +
            "                    <IdCodice>09876543210</IdCodice>\r\n" +
            "                </IdFiscaleIVA>\r\n" +
            "                <CodiceFiscale>09876543210</CodiceFiscale>\r\n" +
            "                <Anagrafica>\r\n" +
            "                    <Denominazione>ESEMPIO  SRL</Denominazione>\r\n" +
            "                </Anagrafica>\r\n" +
            "            </DatiAnagrafici>\r\n" +
            "            <Sede>\r\n" +
            "                <Indirizzo>VIA VERDI</Indirizzo>\r\n" +
            "                <NumeroCivico>10</NumeroCivico>\r\n" +
            "                <CAP>20100</CAP>\r\n" +
            "                <Comune>MILANO</Comune>\r\n" +
            "                <Provincia>MI</Provincia>\r\n" +
            "                <Nazione>IT</Nazione>\r\n" +
            "            </Sede>\r\n" +
            "        </CessionarioCommittente>\r\n" +
            "    </FatturaElettronicaHeader>\r\n" +
            "    <FatturaElettronicaBody>\r\n" +
            "        <DatiGenerali>\r\n" +
            "            <DatiGeneraliDocumento>\r\n" +
            "                <TipoDocumento>TD01</TipoDocumento>\r\n" +
            "                <Divisa>EUR</Divisa>\r\n" +
            "                <Data>2025-04-21</Data>\r\n" +
            "                <Numero>56</Numero>\r\n" +
            "                <ImportoTotaleDocumento>3050.00</ImportoTotaleDocumento>\r\n" +
            "            </DatiGeneraliDocumento>\r\n" +
            "        </DatiGenerali>\r\n" +
            "        <DatiBeniServizi>\r\n" +
            "            <DettaglioLinee>\r\n" +
            "                <NumeroLinea>1</NumeroLinea>\r\n" +
            "                <Descrizione>REALIZZAZIONE IMPIANTO ELETTRICO</Descrizione>\r\n" +
            "                <Quantita>1.00</Quantita>\r\n" +
            "                <UnitaMisura>EURO</UnitaMisura>\r\n" +
            "                <PrezzoUnitario>2500.00</PrezzoUnitario>\r\n" +
            "                <PrezzoTotale>2500.00</PrezzoTotale>\r\n" +
            "                <AliquotaIVA>22.00</AliquotaIVA>\r\n" +
            "            </DettaglioLinee>\r\n" +
            "            <DatiRiepilogo>\r\n" +
            "                <AliquotaIVA>22.00</AliquotaIVA>\r\n" +
            "                <ImponibileImporto>2500.00</ImponibileImporto>\r\n" +
            "                <Imposta>550.00</Imposta>\r\n" +
            "                <EsigibilitaIVA>I</EsigibilitaIVA>\r\n" +
            "            </DatiRiepilogo>\r\n" +
            "        </DatiBeniServizi>\r\n" +
            "    </FatturaElettronicaBody>\r\n" +
            "</p:FatturaElettronica>\r\n";
       

        /// <summary>
        /// Runs the whole invoice build in one pass: parse, fill header, append product lines,
        /// rebuild the VAT summary, ask for a file name and save; an empty name stops it before
        /// anything is written to disk.
        /// </summary>
        private void scriviFatturaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Carica il modello XML
            xmlDoc = XDocument.Parse(Modello_Fattura);

            
            // Elimina il primo dettaglio (NumeroLinea = 1) della fattura master acciocchè bisogna  scrivere le linee dei prodotti
            var primaLinea = xmlDoc.Descendants("DettaglioLinee")
                            .FirstOrDefault(linea => (int)linea.Element("NumeroLinea") == 1);

            // The (int) cast on the lookup above throws if a DettaglioLinee has no NumeroLinea;
            // the template has exactly one line, numbered 1, so removing it leaves only
            // DatiRiepilogo inside DatiBeniServizi.
            if (primaLinea != null)
            {
                primaLinea.Remove(); // Elimina il nodo trovato
            }




            // The invoice is built from the in-memory list, so unsaved edits in the quote are
            // still used; the reminder only concerns the user's own quote file.
            MessageBox.Show("Se il preventivo è stato modificato, ricordati di salvarlo");

            // The VisualBasic InputBox returns an empty string on Cancel, and that text is written
            // into Numero unchecked.
            string numeroInserito = Microsoft.VisualBasic.Interaction.InputBox(
            "Inserisci il numero della fattura:",
            "Numero della fattura",
            ""
        );

            // Scoping the search to DatiGeneraliDocumento keeps the lookup from matching any other
            // Numero element.
            var numeroEmittente = xmlDoc.Descendants("DatiGeneraliDocumento")
                                     .Descendants("Numero")
                                     .FirstOrDefault();

            if (numeroEmittente != null)
            {
                numeroEmittente.Value = numeroInserito;
            }

            var dataEmittente = xmlDoc.Descendants("DatiGeneraliDocumento")
                                      .Descendants("Data")
                                      .FirstOrDefault();

            if (dataEmittente != null)
            {

                // The invariant yyyy-MM-dd pattern gives the ISO date form regardless of the
                // current culture.
                string dataformattata = DateTime.Today.ToString("yyyy-MM-dd");
                dataEmittente.Value = dataformattata;
            }



            // Each supplier lookup starts from CedentePrestatore so it cannot match the client's
            // identically named elements that follow in CessionarioCommittente.
            var cedente_codiceFiscale = xmlDoc.Descendants("CedentePrestatore")
                                     .Descendants("CodiceFiscale")
                                     .FirstOrDefault();

            if (cedente_codiceFiscale != null)
            {
                cedente_codiceFiscale.Value = Form5.codiceFiscale;
            }

            var cedente_Denominazione = xmlDoc.Descendants("CedentePrestatore")
                           .Descendants("Denominazione")
                           .FirstOrDefault();

            if (cedente_Denominazione != null)
            {
                cedente_Denominazione.Value = Form5.denominazione;
            }

            // DatiAnagrafici also occurs under the client, but FirstOrDefault takes the first
            // match in document order, which is the supplier's block; the client block has no
            // RegimeFiscale anyway.
            var regime = xmlDoc.Descendants("DatiAnagrafici")
                              .Descendants("RegimeFiscale")
                              .FirstOrDefault();

            if (regime != null)
            {
                regime.Value = Form5.regimeFiscale;
            }


            //PartitaIva cedente
            var iva_cedente = xmlDoc.Descendants("DatiAnagrafici")
                                    .Descendants("IdFiscaleIVA")
                                    .Descendants("IdCodice")
                                    .FirstOrDefault();

            // Found through DatiAnagrafici rather than CedentePrestatore, this relies on document
            // order: the first IdFiscaleIVA/IdCodice is the supplier's, because the transmitter's
            // IdCodice sits under IdTrasmittente, not IdFiscaleIVA.
            if (iva_cedente != null)
            {
                iva_cedente.Value = Form5.partitaIva;
            }


            //Indirizzo cedente

            var indirizzoVia_cedente = xmlDoc.Descendants("CedentePrestatore")
                                  .Descendants("Sede")
                                  .Descendants("Indirizzo")                       
                                  .FirstOrDefault();

            if (indirizzoVia_cedente != null)
            {
                indirizzoVia_cedente.Value = Form5.indirizzoVia;
            }

            var indirizzoNumeroCivico_cedente = xmlDoc.Descendants("CedentePrestatore")
                                 .Descendants("Sede")
                                 .Descendants("NumeroCivico")
                                 .FirstOrDefault();

            if (indirizzoNumeroCivico_cedente != null)
            {
                indirizzoNumeroCivico_cedente.Value = Form5.numeroCivico.ToString(); //.ToString() è necessario xchè codicicap assume un valore intero
            }

            var indirizzoCAP_cedente = xmlDoc.Descendants("CedentePrestatore")
                                 .Descendants("Sede")
                                 .Descendants("CAP")
                                 .FirstOrDefault();

            if (indirizzoCAP_cedente != null)
            {
                indirizzoCAP_cedente.Value = Form5.codiceCAP.ToString(); //.ToString() è necessario xchè codicicap assume un valore intero
            }

            var indirizzoComune_cedente = xmlDoc.Descendants("CedentePrestatore")
                                  .Descendants("Sede")
                                 .Descendants("Comune")
                                 .FirstOrDefault();

            if (indirizzoComune_cedente != null)
            {
                indirizzoComune_cedente.Value = Form5.indirizzoComune;
            }


            var indirizzoProvincia_cedente = xmlDoc.Descendants("CedentePrestatore")
                               .Descendants("Sede")
                               .Descendants("Provincia")
                               .FirstOrDefault();

            if (indirizzoProvincia_cedente != null)
            {
                indirizzoProvincia_cedente.Value = Form5.indirizzoProvincia;
            }


            var indirizzoNazione_cedente = xmlDoc.Descendants("CedentePrestatore")
                                .Descendants("Sede")
                                .Descendants("Nazione")
                                .FirstOrDefault();

            if (indirizzoNazione_cedente != null)
            {
                indirizzoNazione_cedente.Value = Form5.indirizzoNazione;
            }

            //Cliente (Cessionario Committente)
            var cliente_codiceFiscale = xmlDoc.Descendants("CessionarioCommittente")
                                    .Descendants("CodiceFiscale")
                                    .FirstOrDefault();

            // Client lookups start from CessionarioCommittente, mirroring the supplier block and
            // reading from Form6 instead of Form5.
            if (cliente_codiceFiscale != null)
            {
                cliente_codiceFiscale.Value = Form6.codiceFiscale;
            }

            //partiva iva cliente

            var iva_cliente = xmlDoc.Descendants("CessionarioCommittente")
                                   .Descendants("IdFiscaleIVA")
                                   .Descendants("IdCodice")
                                   .FirstOrDefault();

            if (iva_cliente != null)
            {
                iva_cliente.Value = Form6.partitaIva;
            }


            //Indirizzo cliente

            var indirizzoVia_cliente = xmlDoc.Descendants("CessionarioCommittente")
                                 .Descendants("Sede")
                                 .Descendants("Indirizzo")
                                 .FirstOrDefault();


            if (indirizzoVia_cliente != null)
            {
                indirizzoVia_cliente.Value = Form6.indirizzoVia;
            }

            var indirizzoNumeroCivico_cliente = xmlDoc.Descendants("CessionarioCommittente")
                                 .Descendants("Sede")
                                 .Descendants("NumeroCivico")
                                 .FirstOrDefault();

            if (indirizzoNumeroCivico_cliente != null)
            {
                // Same integer-to-text conversion as for the supplier's house number.
                indirizzoNumeroCivico_cliente.Value = Form6.numeroCivico.ToString(); //.ToString() è necessario xchè codicicap assume un valore intero
            }

            //Denominazione cliente

            var cliente_Denominazione = xmlDoc.Descendants("CessionarioCommittente")
                           .Descendants("Denominazione")
                           .FirstOrDefault();

            if (cliente_Denominazione != null)
            {
                cliente_Denominazione.Value = Form6.denominazione;
            }


            //Città cliente
            var Comune_cliente = xmlDoc.Descendants("CessionarioCommittente")
                             .Descendants("Sede")
                             .Descendants("Comune")
                             .FirstOrDefault();


            if (Comune_cliente != null)
            {
                Comune_cliente.Value = Form6.indirizzoComune;
            }



            //CAP Cliente
            var indirizzoCAP_cliente = xmlDoc.Descendants("CessionarioCommittente")
                             .Descendants("Sede")
                             .Descendants("CAP")
                             .FirstOrDefault();

            if (indirizzoCAP_cliente != null)
            {
                // Like the supplier CAP, the value is an integer, so a code with leading zeros is
                // written without them.
                indirizzoCAP_cliente.Value = Form6.codiceCAP.ToString(); 
            }


            //Provincia cliente
            var Provincia_cliente = xmlDoc.Descendants("CessionarioCommittente")
                             .Descendants("Sede")
                             .Descendants("Provincia")
                             .FirstOrDefault();

            if (Provincia_cliente != null)
            {
                Provincia_cliente.Value = Form6.indirizzoProvincia; 
            }


            //Nazione cliente
            var Nazione_cliente = xmlDoc.Descendants("CessionarioCommittente")
                             .Descendants("Sede")
                             .Descendants("Nazione")
                             .FirstOrDefault();

            if (Nazione_cliente != null)
            {
                Nazione_cliente.Value = Form6.indirizzoNazione; 
            }

            //CodiceDestinatario
            var Destinatario_cliente = xmlDoc.Descendants("DatiTrasmissione")
                                .Descendants("CodiceDestinatario")
                                .FirstOrDefault();

            // CodiceDestinatario lives in the transmission header, not in the client block, so it
            // is searched under DatiTrasmissione.
            if (Destinatario_cliente != null)
            {
                Destinatario_cliente.Value = Form6.codiceDestinatario; 
            }


            // Merges entries sharing code, description and multiplier: for example, two rows of
            // one item at 0.80 with 2 and 3 pieces become one row of 5 pieces, while the same item
            // at 0.70 stays separate. Results are sorted by Sigla_Marchio, and that order sets the
            // line numbers.
            var Lista_prodotti = preventivo_compatto.lista_compattata
                                          .GroupBy(preventivo => new
                                          {
                                              _codiceprodottoazienda = preventivo.Codice_Prodotto_Azienda,
                                              _descrizioneprodotto = preventivo.Descrizione_Prodotto,
                                              _moltiplicatoreprezzo = preventivo.Moltiplicatore_prezzo

                                          })
                                          .Select(gruppo => new MyJsonObject
                                          {
                                              Numero_pezzi = gruppo.Sum(p => p.Numero_pezzi),
                                              Sigla_Marchio = gruppo.First().Sigla_Marchio,
                                              Codice_Prodotto_Azienda = gruppo.Key._codiceprodottoazienda,
                                              Descrizione_Prodotto = gruppo.Key._descrizioneprodotto,
                                              Prezzo_al_Rivenditore = gruppo.First().Prezzo_al_Rivenditore,
                                              Prezzo_al_Pubblico = gruppo.First().Prezzo_al_Pubblico,
                                              Moltiplicatore_prezzo = gruppo.First().Moltiplicatore_prezzo,
                                              Codice_Valuta = gruppo.First().Codice_Valuta,
                                              Aliquota_Iva = gruppo.First().Aliquota_Iva
                                          })
                                          .OrderBy(x => x.Sigla_Marchio)
                                          .ToList();


            // Loop bound taken once, so the loop appends exactly one line per grouped product.
            int i = Lista_prodotti.Count;
      
            // Index into Lista_prodotti and source of NumeroLinea (j + 1); it advances with each
            // appended line, so lines are numbered 1, 2, 3 in sorted order.
            int j = 0;

            decimal n_pezzi = 0.0m;

            // Clears the static accumulators so totals from an earlier click, or from another
            // Form4 instance, are not carried into this invoice.
            Iva4x100 = Iva5x100 = Iva10x100 = Iva22x100 = 0.00m;
            Importo4x100 = Importo5x100 = Importo10x100 = Importo22x100 = 0.00m;

            for (int y = 0; y < i; y++)
            {

                string codiceValore = Lista_prodotti[j].Codice_Prodotto_Azienda;
                string siglaMarchio = Lista_prodotti[j].Sigla_Marchio;
                string descrizione = Lista_prodotti[j].Descrizione_Prodotto;
                n_pezzi = Lista_prodotti[j].Numero_pezzi;
                // Decimal multiplication keeps the operand's scale, so 0.22 times 100 gives 22.00
                // and its text is "22.00" or "22,00" depending on the current culture.
                string aliquotaIva = (Lista_prodotti[j].Aliquota_Iva * 100).ToString();

                // Normalising the separator lets the comparisons below work under a comma culture;
                // a rate whose text is not exactly one of the four strings adds to no bucket.
                aliquotaIva = aliquotaIva.Replace(",", ".");

                // Each rate branch adds this line's rounded tax and rounded taxable amount.
                // Example at 22%: price 10.00, 3 pieces, multiplier 0.80 gives taxable 24.00 and
                // tax 5.28.
                if (aliquotaIva == "4.00")
                {
                    Iva4x100 = Iva4x100 + Math.Round((Lista_prodotti[j].Prezzo_al_Pubblico * Lista_prodotti[j].Numero_pezzi * Lista_prodotti[j].Moltiplicatore_prezzo * 0.04m),2);
                    Importo4x100 = Importo4x100+ Math.Round((Lista_prodotti[j].Prezzo_al_Pubblico * Lista_prodotti[j].Numero_pezzi * Lista_prodotti[j].Moltiplicatore_prezzo),2);
                }
                else if (aliquotaIva == "5.00")
                {
                    Iva5x100 = Iva5x100 + Math.Round((Lista_prodotti[j].Prezzo_al_Pubblico * Lista_prodotti[j].Numero_pezzi * Lista_prodotti[j].Moltiplicatore_prezzo * 0.05m),2);
                    Importo5x100 = Importo5x100 + Math.Round((Lista_prodotti[j].Prezzo_al_Pubblico * Lista_prodotti[j].Numero_pezzi * Lista_prodotti[j].Moltiplicatore_prezzo),2);
                }
                else if (aliquotaIva == "10.00")
                {
                    Iva10x100 = Iva10x100 + Math.Round((Lista_prodotti[j].Prezzo_al_Pubblico * Lista_prodotti[j].Numero_pezzi * Lista_prodotti[j].Moltiplicatore_prezzo * 0.10m), 2);
                    Importo10x100 = Importo10x100 + Math.Round((Lista_prodotti[j].Prezzo_al_Pubblico * Lista_prodotti[j].Numero_pezzi * Lista_prodotti[j].Moltiplicatore_prezzo), 2);
                }

                else if (aliquotaIva == "22.00")
                {
                    Iva22x100 = Iva22x100 + Math.Round((Lista_prodotti[j].Prezzo_al_Pubblico * Lista_prodotti[j].Numero_pezzi * Lista_prodotti[j].Moltiplicatore_prezzo * 0.22m),2);
                    Importo22x100 = Importo22x100 + Math.Round((Lista_prodotti[j].Prezzo_al_Pubblico * Lista_prodotti[j].Numero_pezzi * Lista_prodotti[j].Moltiplicatore_prezzo),2);
                }

     



                // New lines are appended after the existing children, so after the template line
                // was removed the template's DatiRiepilogo remains the first child of
                // DatiBeniServizi.
                XElement datiBeniServizi = xmlDoc.Descendants("DatiBeniServizi").FirstOrDefault();
                if (datiBeniServizi != null)
                {
                    if (datiBeniServizi != null)
                    {
                        // Writes one invoice line. Quantita, PrezzoUnitario, PrezzoTotale and
                        // AliquotaIVA use F2 with comma swapped for dot. The discount percentage
                        // is 100 minus the multiplier times 100, so 0.80 gives 20.00 and 1.00
                        // gives 0.00. PrezzoTotale is price times pieces times multiplier, rounded
                        // only by the F2 format.
                        var nuovaLinea = new XElement("DettaglioLinee",
                                                     new XElement("NumeroLinea", j + 1), // Progressivo anteposto
                                                     new XElement("CodiceArticolo",
                                                                  new XElement("CodiceTipo", siglaMarchio),
                                                                  new XElement("CodiceValore", codiceValore)),
                                                     new XElement("Descrizione", descrizione ?? ""), // da descrizione
                                                     new XElement("Quantita", n_pezzi.ToString("F2").Replace(",",".")),
                                                     new XElement("UnitaMisura", "PCE"),
                                                     new XElement("PrezzoUnitario", Lista_prodotti[j].Prezzo_al_Pubblico.ToString("F2").Replace(",", ".")),
                                                     new XElement("ScontoMaggiorazione",
                                                                new XElement("Tipo", "SC"),
                                                                new XElement("Percentuale", (100m - Lista_prodotti[j].Moltiplicatore_prezzo * 100m).ToString("F2").Replace(",", "."))),

                                                     new XElement("PrezzoTotale", (Lista_prodotti[j].Prezzo_al_Pubblico * Lista_prodotti[j].Numero_pezzi * Lista_prodotti[j].Moltiplicatore_prezzo).ToString("F2").Replace(",",".")),
                                                     new XElement("AliquotaIVA", (Lista_prodotti[j].Aliquota_Iva * 100).ToString("F2").Replace(",", "."))
                                                    );
                        // Appended at the end of DatiBeniServizi, behind any lines added in
                        // earlier iterations.
                        datiBeniServizi.Add(nuovaLinea);
                    }
                    // Incremented only inside this branch; with the template always holding
                    // DatiBeniServizi it moves in step with y.
                    j++;
                }


            }

            //scrivi importo totale e imposta

            decimal importoTotale = Lista_prodotti.Sum(x => x.Prezzo_al_Pubblico * x.Moltiplicatore_prezzo * x.Numero_pezzi);
            // Whole-document sums over the unrounded products, whereas the per-rate buckets round
            // every line to cents first. Example: taxable 24.00 at 0.22 adds 5.28 to the tax.
            decimal imposta = Lista_prodotti.Sum(x => x.Prezzo_al_Pubblico * x.Moltiplicatore_prezzo * x.Numero_pezzi*x.Aliquota_Iva);

            // Total document amount is taxable plus tax, e.g. 24.00 + 5.28 = 29.28.
            decimal totale = importoTotale+imposta;


            // F2 rounds to two decimals, and the separator swap keeps the dot form under any
            // culture.
            string importoTotale_formattata = importoTotale.ToString("F2").Replace(",", ".");

            string imposta_formattata = imposta.ToString("F2").Replace(",", ".");

            string totale_formattata = totale.ToString("F2").Replace(",", ".");




            // Writes into the template's DatiRiepilogo, which at this point is still the first
            // child of DatiBeniServizi.
            var importoTotaleImponibile = xmlDoc.Descendants("DatiBeniServizi")
                            .Descendants("DatiRiepilogo")
                            .Descendants("ImponibileImporto").FirstOrDefault();

            if (importoTotaleImponibile != null)
            {
                importoTotaleImponibile.Value = importoTotale_formattata;
            }

            var imposta_totale = xmlDoc.Descendants("DatiBeniServizi")
                                       .Descendants("DatiRiepilogo")
                                       .Descendants("Imposta").FirstOrDefault();

            if (imposta_totale != null)
            {
                imposta_totale.Value = imposta_formattata;
            }

            //importo totale documento
            var totale_documento = xmlDoc.Descendants("DatiGeneraliDocumento")
                                         .Descendants("ImportoTotaleDocumento").FirstOrDefault();

            // ImportoTotaleDocumento sits in DatiGeneraliDocumento, outside the block removed
            // next, so this value is kept in the saved file.
            if (totale_documento != null)
            {
                totale_documento.Value = totale_formattata;
            }



            //Elimina il riepilogo del modello (primo elemento di DatiBeniServizi)
            var datiBeniServizi2 = xmlDoc.Descendants("DatiBeniServizi").FirstOrDefault();

            if (datiBeniServizi2 != null)
            {
                // Because the template line was removed first and product lines were appended at
                // the end, this first child is the template's DatiRiepilogo, not a product line.
                var cancellaIva = datiBeniServizi2.Elements().FirstOrDefault();
                if (cancellaIva != null) 
                {
                    cancellaIva.Remove();
                }
            }



            //il codice è diviso in 4 blocchi per le aliquote iva e nest if controlla che ve ne sia almeno di un'aliquota minimo

            if (datiBeniServizi2 != null && Importo22x100 > 0)
            {
                // LINQ to XML writes decimal content in invariant form, so these amounts get a dot
                // separator without Replace; summaries are added in the order 22, 10, 5, 4 after
                // all lines.
                var creaRiepilogo = new XElement("DatiRiepilogo",
                                               new XElement("AliquotaIVA", "22.00"),
                                               new XElement("ImponibileImporto", Importo22x100),
                                               new XElement("Imposta", Iva22x100),
                                               new XElement("EsigibilitaIVA", "I"));
                datiBeniServizi2.Add(creaRiepilogo);
            }

            // Same block for 10%, added only when that bucket collected a positive taxable amount.
            if (datiBeniServizi2 != null && Importo10x100 > 0)
            {
                var creaRiepilogo = new XElement("DatiRiepilogo",
                                               new XElement("AliquotaIVA", "10.00"),
                                               new XElement("ImponibileImporto", Importo10x100),
                                               new XElement("Imposta", Iva10x100),
                                               new XElement("EsigibilitaIVA", "I"));
                datiBeniServizi2.Add(creaRiepilogo);
            }

            // Same block for 5%.
            if (datiBeniServizi2 != null && Importo5x100 > 0)
            {
                var creaRiepilogo = new XElement("DatiRiepilogo",
                                               new XElement("AliquotaIVA", "5.00"),
                                               new XElement("ImponibileImporto", Importo5x100),
                                               new XElement("Imposta", Iva5x100),
                                               new XElement("EsigibilitaIVA", "I"));
                datiBeniServizi2.Add(creaRiepilogo);
            }


            // Same block for 4%; if no bucket is positive, the file has no DatiRiepilogo at all.
            if (datiBeniServizi2 != null && Importo4x100 > 0)
            {
                var creaRiepilogo = new XElement("DatiRiepilogo",
                                               new XElement("AliquotaIVA", "4.00"),
                                               new XElement("ImponibileImporto", Importo4x100),
                                               new XElement("Imposta", Iva4x100),
                                               new XElement("EsigibilitaIVA", "I"));
                datiBeniServizi2.Add(creaRiepilogo);
            }




            //namingfile
            string fileName = Microsoft.VisualBasic.Interaction.InputBox(
            "Inserisci il nome della fattura:",
            "Nome della fattura",
            ""
        );
            // Verifica se l'utente ha inserito un valore
            if (!string.IsNullOrEmpty(fileName))
            {
                // Any non-empty text is accepted as the name and used as the file name without
                // further checks.
                MessageBox.Show("File " + fileName, "acquisito");
            }
            else
            {
                // An empty name, which includes pressing Cancel, ends the handler here; the filled
                // xmlDoc is not saved and is rebuilt from the template on the next click.
                MessageBox.Show("Devi inserire un nome.", "Errore");
                return; //esce
            }

            
            // Percorso del file XML di output
              string outputPath = @"C:/Listini_Metel/" + fileName + ".xml";

            // Salva il file XML aggiornato
            xmlDoc.Save(outputPath);
            // Shown only after Save returns; a missing C:/Listini_Metel folder or a name with
            // characters invalid in a path makes Save throw before this line. An existing file
            // with the same name is overwritten.
            MessageBox.Show("Modifiche apportate con successo!");

        }

        /// <summary>
        /// Opens Form9 as a modal dialog, then resets this menu item's font size and colour once
        /// the dialog closes.
        /// </summary>
        private void compilaReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks here until Form9 is closed, so the lines below run afterwards.
            Form newform = new Form9();
            newform.ShowDialog();

            // Keeps the current font family and sets the size to 9 points.
            compilaReportToolStripMenuItem.Font = new Font(compilaReportToolStripMenuItem.Font.FontFamily, 9f);
            compilaReportToolStripMenuItem.ForeColor = SystemColors.ControlText;
        }

        private IContainer components;
        private DataGridView dataGridView1;
        private BindingSource compattapreventivoBindingSource;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem trasferimentoDatiToolStripMenuItem;
        private ToolStripMenuItem scriviFatturaToolStripMenuItem;
        private DataGridViewTextBoxColumn numeropezziDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn siglaMarchioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Descrizione_Prodotto;
        private DataGridViewTextBoxColumn Aliquota_Iva;
        private DataGridViewTextBoxColumn codiceProdottoAziendaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn prezzoalPubblicoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn moltiplicatoreprezzoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn codiceValutaDataGridViewTextBoxColumn;
        private ToolStripMenuItem compilaReportToolStripMenuItem;

        /// <summary>
        /// Disposes the designer container, which owns the BindingSource, then lets the base Form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid with eight columns bound by property name, a BindingSource typed to
        /// Compatta_preventivo, and one menu holding the invoice and report commands. The
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout pairs defer initialisation and layout
        /// until every property is set. Only the invoice and report items get Click handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            dataGridView1 = new DataGridView();
            numeropezziDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            siglaMarchioDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            Descrizione_Prodotto = new DataGridViewTextBoxColumn();
            Aliquota_Iva = new DataGridViewTextBoxColumn();
            codiceProdottoAziendaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            prezzoalPubblicoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            moltiplicatoreprezzoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            codiceValutaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            compattapreventivoBindingSource = new BindingSource(components);
            menuStrip1 = new MenuStrip();
            trasferimentoDatiToolStripMenuItem = new ToolStripMenuItem();
            scriviFatturaToolStripMenuItem = new ToolStripMenuItem();
            compilaReportToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)dataGridView1).BeginInit();
            ((ISupportInitialize)compattapreventivoBindingSource).BeginInit();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { numeropezziDataGridViewTextBoxColumn, siglaMarchioDataGridViewTextBoxColumn, Descrizione_Prodotto, Aliquota_Iva, codiceProdottoAziendaDataGridViewTextBoxColumn, prezzoalPubblicoDataGridViewTextBoxColumn, moltiplicatoreprezzoDataGridViewTextBoxColumn, codiceValutaDataGridViewTextBoxColumn });
            dataGridView1.DataSource = compattapreventivoBindingSource;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(0, 24);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(953, 426);
            dataGridView1.TabIndex = 0;
            // 
            // numeropezziDataGridViewTextBoxColumn
            // 
            numeropezziDataGridViewTextBoxColumn.DataPropertyName = "Numero_pezzi";
            numeropezziDataGridViewTextBoxColumn.HeaderText = "Numero_pezzi";
            numeropezziDataGridViewTextBoxColumn.Name = "numeropezziDataGridViewTextBoxColumn";
            numeropezziDataGridViewTextBoxColumn.Width = 107;
            // 
            // siglaMarchioDataGridViewTextBoxColumn
            // 
            siglaMarchioDataGridViewTextBoxColumn.DataPropertyName = "Sigla_Marchio";
            siglaMarchioDataGridViewTextBoxColumn.HeaderText = "Sigla_Marchio";
            siglaMarchioDataGridViewTextBoxColumn.Name = "siglaMarchioDataGridViewTextBoxColumn";
            siglaMarchioDataGridViewTextBoxColumn.Width = 106;
            // 
            // Descrizione_Prodotto
            // 
            Descrizione_Prodotto.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Descrizione_Prodotto.DataPropertyName = "Descrizione_Prodotto";
            Descrizione_Prodotto.HeaderText = "Descrizione_Prodotto";
            Descrizione_Prodotto.Name = "Descrizione_Prodotto";
            Descrizione_Prodotto.Width = 144;
            // 
            // Aliquota_Iva
            // 
            Aliquota_Iva.DataPropertyName = "Aliquota_Iva";
            Aliquota_Iva.HeaderText = "Aliquota_Iva";
            Aliquota_Iva.Name = "Aliquota_Iva";
            Aliquota_Iva.Width = 97;
            // 
            // codiceProdottoAziendaDataGridViewTextBoxColumn
            // 
            codiceProdottoAziendaDataGridViewTextBoxColumn.DataPropertyName = "Codice_Prodotto_Azienda";
            codiceProdottoAziendaDataGridViewTextBoxColumn.HeaderText = "Codice_Prodotto_Azienda";
            codiceProdottoAziendaDataGridViewTextBoxColumn.Name = "codiceProdottoAziendaDataGridViewTextBoxColumn";
            codiceProdottoAziendaDataGridViewTextBoxColumn.Width = 168;
            // 
            // prezzoalPubblicoDataGridViewTextBoxColumn
            // 
            prezzoalPubblicoDataGridViewTextBoxColumn.DataPropertyName = "Prezzo_al_Pubblico";
            prezzoalPubblicoDataGridViewTextBoxColumn.HeaderText = "Prezzo_al_Pubblico";
            prezzoalPubblicoDataGridViewTextBoxColumn.Name = "prezzoalPubblicoDataGridViewTextBoxColumn";
            prezzoalPubblicoDataGridViewTextBoxColumn.Width = 132;
            // 
            // moltiplicatoreprezzoDataGridViewTextBoxColumn
            // 
            moltiplicatoreprezzoDataGridViewTextBoxColumn.DataPropertyName = "Moltiplicatore_prezzo";
            moltiplicatoreprezzoDataGridViewTextBoxColumn.HeaderText = "Moltiplicatore_prezzo";
            moltiplicatoreprezzoDataGridViewTextBoxColumn.Name = "moltiplicatoreprezzoDataGridViewTextBoxColumn";
            moltiplicatoreprezzoDataGridViewTextBoxColumn.Width = 145;
            // 
            // codiceValutaDataGridViewTextBoxColumn
            // 
            codiceValutaDataGridViewTextBoxColumn.DataPropertyName = "Codice_Valuta";
            codiceValutaDataGridViewTextBoxColumn.HeaderText = "Codice_Valuta";
            codiceValutaDataGridViewTextBoxColumn.Name = "codiceValutaDataGridViewTextBoxColumn";
            codiceValutaDataGridViewTextBoxColumn.Width = 106;
            // 
            // compattapreventivoBindingSource
            // 
            compattapreventivoBindingSource.DataSource = typeof(Compatta_preventivo);
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { trasferimentoDatiToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(953, 24);
            menuStrip1.TabIndex = 1;
            menuStrip1.Text = "menuStrip1";
            // 
            // trasferimentoDatiToolStripMenuItem
            // 
            trasferimentoDatiToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { scriviFatturaToolStripMenuItem, compilaReportToolStripMenuItem });
            trasferimentoDatiToolStripMenuItem.Name = "trasferimentoDatiToolStripMenuItem";
            trasferimentoDatiToolStripMenuItem.Size = new Size(114, 20);
            trasferimentoDatiToolStripMenuItem.Text = "Trasferimento dati";
            // 
            // scriviFatturaToolStripMenuItem
            // 
            scriviFatturaToolStripMenuItem.Name = "scriviFatturaToolStripMenuItem";
            scriviFatturaToolStripMenuItem.Size = new Size(180, 22);
            scriviFatturaToolStripMenuItem.Text = "Scrivi Fattura XML";
            scriviFatturaToolStripMenuItem.ToolTipText = "Il comando produce un modello di fattura secondo le indicazioni dell?agenzia delle entrate.\r\nPer realizzare la fattura fiscale deve essere importato come file XML";
            scriviFatturaToolStripMenuItem.Click += scriviFatturaToolStripMenuItem_Click;
            // 
            // compilaReportToolStripMenuItem
            // 
            compilaReportToolStripMenuItem.Name = "compilaReportToolStripMenuItem";
            compilaReportToolStripMenuItem.Size = new Size(180, 22);
            compilaReportToolStripMenuItem.Text = "Visualizza Report";
            compilaReportToolStripMenuItem.Click += compilaReportToolStripMenuItem_Click;
            // 
            // Form4
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(953, 450);
            Controls.Add(dataGridView1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "Form4";
            Text = "Preventivo compatto";
            ((ISupportInitialize)dataGridView1).EndInit();
            ((ISupportInitialize)compattapreventivoBindingSource).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
