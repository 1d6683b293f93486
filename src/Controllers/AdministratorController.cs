/*
 * Serves the administrator-only pages: the survey list, the participant list, and bulk deletion of
 * surveys. The two repositories come in through the constructor, and every action is logged by
 * name before it runs.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using SweetSurvey.Models;
using SweetSurvey.Models.Repositories;

namespace SweetSurvey.Controllers
{
    /// <summary>
    /// The role check covers every action in the controller, including the POST that deletes
    /// surveys.
    /// </summary>
    [Authorize(Roles = "Administrators")]
    public class AdministratorController : ControllerBase
    {
        private ISurveyRepository surveyRepository;
        private IParticipatorRepository participatorRepository;

        public AdministratorController(ISurveyRepository surveyRepository,
            IParticipatorRepository participatorRepository)
        {
            this.surveyRepository = surveyRepository;
            this.participatorRepository = participatorRepository;
        }

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Surveys()
        {
            return View(surveyRepository.GetAllSurveys());
        }

        [HttpPost]
        public ActionResult DeleteSurveys(string surveyIds)
        {
            // surveyIds is expected to be a JSON array of id strings, for example
            // ["aBcDeF","GhIjKl"]. Each id is deleted with its own fetch and save, so an id that
            // fails part way leaves the earlier deletions in place.
            var serializer = new JavaScriptSerializer();
            var ids = serializer.Deserialize<List<string>>(surveyIds);

            foreach (var id in ids)
            {
                surveyRepository.Delete(id);
            }

            return Content("success");
        }

        public ActionResult Participators()
        {
            return View(participatorRepository.GetAllParticipators());
        }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            base.OnActionExecuting(filterContext);
            // Logging runs after the base filter logic, so the action name is recorded before the
            // action body runs.
            Logger.Info("Executing administrative action: {0}", filterContext.ActionDescriptor.ActionName);
        }
    }
}
