/*
 * Serves the site's pages and reads and writes both tables through the injected context. GET
 * actions put every row of a table in ViewBag for the view to list. POST actions bind one entity
 * from the form, save it, then redirect to the listing action, so reloading the result page
 * repeats only the GET.
 */
using Microsoft.AspNetCore.Mvc;
using VcelarskySpolekWebovaAplikace.Models;

namespace VcelarskySpolekWebovaAplikace.Controllers
{
    public class LoginController : Controller
    {
        private readonly VcelarskySpolekContext _context;

        public LoginController(VcelarskySpolekContext context)
        {
            _context = context;
        }

        public IActionResult Index()
        {
            return View();
        }

        public IActionResult MyBees()
        {
            return View();
        }

        public IActionResult Mother()
        {
            ViewBag.matka = _context.matky.ToList();
            return View();
        }

        [HttpPost]
        public IActionResult Mother(matky matka)
        {
            _context.matky.Add(matka);
            _context.SaveChanges();
            return RedirectToAction("Mother");
        }

        public IActionResult MotherEdit(int idMatky)
        {
            ViewBag.matka = _context.matky.ToList();
            // Find returns null for an unknown id, so the view then gets no model.
            return View("Mother", _context.matky.Find(idMatky));
        }

        [HttpPost]
        public IActionResult MotherEditEdit(matky matka)
        {
            // Update writes every column of the row whose key is the posted IdMatky.
            _context.matky.Update(matka);
            _context.SaveChanges();
            return RedirectToAction("Mother");
        }

        public IActionResult HoneySale()
        {
            ViewBag.Prodejmedu = _context.prodejmedu.ToList();
            return View();
        }

        [HttpPost]
        public IActionResult HoneySale(prodejmedu prodej)
        {
            _context.prodejmedu.Add(prodej);
            _context.SaveChanges();
            return RedirectToAction("HoneySale");
        }
    }
}
