/*
 * Row shape of the matky table; IdMatky is the key, and being an int, the database generates it on
 * insert.
 */
using System.ComponentModel.DataAnnotations;

namespace VcelarskySpolekWebovaAplikace.Models
{
    public class matky
    {
        [Key]
        public int IdMatky { get; set; }
        public string NazevMatky { get; set; }
        public string Puvod { get; set; }
        public string Linie { get; set; }
        public bool Uhyn { get; set; }
    }
}
