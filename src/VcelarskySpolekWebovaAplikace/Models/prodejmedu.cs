/*
 * Row shape of the prodejmedu table, keyed by IdProdeje; Mnozstvi and Cena are doubles and
 * DatumProdeje holds a date without time.
 */
using System.ComponentModel.DataAnnotations;

namespace VcelarskySpolekWebovaAplikace.Models
{
    public class prodejmedu
    {
        [Key]
        public int IdProdeje { get; set; }
        public string DruhMedu { get; set; }
        public double Mnozstvi { get; set; }
        public double Cena { get; set; }
        public DateOnly DatumProdeje { get; set; }
    }
}
