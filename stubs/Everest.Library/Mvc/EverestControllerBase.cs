// Stand-in for Everest.Library, the outside library that can't be had.
using System.Web.Mvc;

namespace Everest.Library.Mvc
{
    public class EverestControllerBase : Controller
    {
    }
}
