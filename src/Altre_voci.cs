/*
 * Holds one extra line item with its description, net amount, VAT rate, VAT amount and total.
 */
namespace Visual_Metel
{
    public class Altre_voci
    {
        //definisco le proprietà di default
        public string nuova_voce { get; set; }
        public decimal importo_netto { get; set; }
        public decimal importo_iva { get; set; }
        public decimal importo_totale { get; set; }
        public decimal aliquota_Iva { get; set; }

        public Altre_voci()
        {
            nuova_voce = string.Empty;
            importo_netto = decimal.Zero;
            // The rate is a fraction: a net of 100 times 0.22 gives 22.
            aliquota_Iva = 0.22m;
            // Both values are computed once here, so they start at zero, and later changes to
            // importo_netto or aliquota_Iva do not update them.
            importo_iva = importo_netto * aliquota_Iva;
            importo_totale = importo_netto + importo_iva;
        }
    }
}
