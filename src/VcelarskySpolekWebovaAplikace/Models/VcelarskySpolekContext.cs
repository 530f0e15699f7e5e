/*
 * EF Core context exposing the matky and prodejmedu tables; the provider and connection string
 * come from the registration in Program.
 */
using Microsoft.EntityFrameworkCore;

namespace VcelarskySpolekWebovaAplikace.Models
{
    public class VcelarskySpolekContext : DbContext
    {
        public VcelarskySpolekContext(DbContextOptions<VcelarskySpolekContext> options) : base(options) { }

        public DbSet<matky> matky { get; set; }
        public DbSet<prodejmedu> prodejmedu { get; set; }
    }
}
