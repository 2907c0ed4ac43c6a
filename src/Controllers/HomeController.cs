/*
 * Serves the index page and the two Ajax endpoints used by a Telerik grid. Each action reads from
 * a TeamService that this controller creates itself. Both Ajax actions answer with the service's
 * team list wrapped in a GridModel.
 */
using System.Web.Mvc;
using TelerikSample.Models;
using Telerik.Web.Mvc;

namespace TelerikSample.Controllers
{
    public class HomeController : Controller
    {
        TeamService _teamService;

        public HomeController()
        {
            _teamService = new TeamService();
        }

        public ActionResult Index()
        {

            return View();
        }

        [GridAction]
        public ActionResult _SelectAjax()
        {
            return View(new GridModel(_teamService.LoadTeams()));
        }

        [GridAction]
        [HttpPost]
        public ActionResult _SaveAjax()
        {
            var _team = new Team();

            // TryUpdateModel copies the posted form values onto the new team. It returns false
            // when a Required field is missing, and then nothing is saved.
            if (TryUpdateModel(_team))
            {
                _team.UpdatedBy = "Alex";
                _team.UpdatedOn = System.DateTime.Now;

                _teamService.Save(_team);
            }

            foreach (var state in ModelState)
            {
                if (state.Value.Errors.Count > 0)
                {
                    var key = state.Key;
                    var err = string.Empty;

                    foreach (var error in state.Value.Errors)
                    {
                        err += error.ErrorMessage;
                    }
                }
            }

            // This list never includes the saved team, since LoadTeams rebuilds the same list on
            // each call.
            return View(new GridModel(_teamService.LoadTeams()));
        }
    }
}
