/*
 * Builds the MVC app on a MySQL-backed context, creates the database from the model at startup if
 * it is absent, and routes "/" to Login/Index.
 */
using Microsoft.EntityFrameworkCore;
using VcelarskySpolekWebovaAplikace.Models;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddControllersWithViews();
var connectionString = builder.Configuration.GetConnectionString("VcelarskySpolek");
builder.Services.AddDbContext<VcelarskySpolekContext>(options =>
    options.UseMySql(connectionString, ServerVersion.AutoDetect(connectionString)));

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<VcelarskySpolekContext>().Database.EnsureCreated();
}

app.UseStaticFiles();
app.UseRouting();
app.MapControllerRoute(
    name: "default",
    pattern: "{controller=Login}/{action=Index}/{id?}");

app.Run();
