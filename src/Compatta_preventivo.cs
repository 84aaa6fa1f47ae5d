/*
 * Builds a compacted copy of the quote rows held in Form2.preventivo_list and sorts it by brand
 * code. Rows that share both description and price multiplier are merged into one MioPreventivo,
 * whose piece count and VAT amounts are summed; every other field comes from the first row of each
 * group. The result is exposed through lista_compattata, which is rebuilt each time the class is
 * constructed.
 */
using System.Collections.Generic;
using System.Linq;

namespace Visual_Metel
{
    public class Compatta_preventivo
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
        public decimal Importo_con_Iva { get; set; }
        public decimal Importo_Iva { get; set; }
        //creo una lista per utilizzarla nei metodi
        public List<MioPreventivo> lista_compattata = Form2.preventivo_list;
        public Compatta_preventivo()
        {
            // Anonymous-type keys compare by value, so rows merge only when description and
            // multiplier both match. Example: rows of 2 and 3 pieces at price 10, multiplier 1.2
            // and rate 0.22 give 5 pieces, Importo_Iva 5.28 + 7.92 = 13.2 and Importo_con_Iva
            // 29.28 + 43.92 = 73.2.
            lista_compattata = Form2.preventivo_list
        .GroupBy(p => new
        {
            p.Descrizione_Prodotto,p.Moltiplicatore_prezzo
        })
        .Select(g => new MioPreventivo
        {
             Codice_Prodotto_Azienda = g.First().Codice_Prodotto_Azienda,
                Numero_pezzi = g.Sum(p => p.Numero_pezzi),
                Descrizione_Prodotto = g.Key.Descrizione_Prodotto,
                Sigla_Marchio = g.First().Sigla_Marchio,
                Prezzo_al_Rivenditore = g.First().Prezzo_al_Rivenditore,
                Prezzo_al_Pubblico = g.First().Prezzo_al_Pubblico,
                Unità_di_misura = g.First().Unità_di_misura,
                Codice_Valuta = g.First().Codice_Valuta,
                Moltiplicatore_prezzo = g.Key.Moltiplicatore_prezzo,
                Aliquota_Iva = g.First().Aliquota_Iva,
                Importo_Iva = g.Sum(p => p.Aliquota_Iva * p.Prezzo_al_Pubblico * p.Numero_pezzi * p.Moltiplicatore_prezzo),
                Importo_con_Iva = g.Sum(p => p.Prezzo_al_Pubblico * p.Numero_pezzi * p.Moltiplicatore_prezzo * (1 + p.Aliquota_Iva)),
                //invio la mia lista ordinata per marchio
        }).OrderBy(x => x.Sigla_Marchio).ToList();

        }

    }

}
