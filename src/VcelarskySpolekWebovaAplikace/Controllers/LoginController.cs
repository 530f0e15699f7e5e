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
    }
}
