/*
 * Serves the landing page, the signed-in editor's survey list, a survey delete endpoint and an
 * about page. Index accepts a return URL only if it is local, and otherwise throws a
 * SecurityException before any view is rendered. MySurveys and DeleteSurvey require a signed-in
 * user and use User.Identity.Name as the editor id. This matches the EditorId that
 * SurveyController.Publish stores for signed-in users. DeleteSurvey checks ownership before
 * deleting and replies with plain text for an ajax caller.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using System.Globalization;
using System.Security;
using SweetSurvey.Models.Repositories;
using SweetSurvey.Models.ViewModels;
using SweetSurvey.Models;


namespace SweetSurvey.Controllers
{
    public class HomeController : ControllerBase
    {
        ISurveyRepository surveyRepository;
        IParticipatorRepository participatorRepository;
        public HomeController(ISurveyRepository surveyRepository, IParticipatorRepository participatorRepository)
        {
            this.surveyRepository = surveyRepository;
            this.participatorRepository = participatorRepository;
        }

        public ActionResult Index(string returnUrl)
        {
            // A null or empty returnUrl becomes an empty string, so the view always receives a
            // string.
            if (string.IsNullOrEmpty(returnUrl))
            {
                ViewBag.ReturnUrl = string.Empty;
            }
            else
            {
                // An absolute URL pointing at another host fails this check and throws instead of
                // reaching the view.
                if (!Url.IsLocalUrl(returnUrl))
                    throw new SecurityException(string.Format(CultureInfo.InvariantCulture, "Open Redirection Attacks detected: ReturnUrl = {0}", returnUrl));

                ViewBag.ReturnUrl = returnUrl;
            }

            return View();
        }

        [Authorize]
        public ActionResult MySurveys()
        {
            var surveys = surveyRepository.GetSurveysByEditorId(User.Identity.Name);
            var surveyViewModels = new List<SurveyViewModel>();
            foreach (var survey in surveys)
            {
                // Each survey is wrapped together with the participator repository, and the list
                // keeps the order returned by the repository.
                surveyViewModels.Add(new SurveyViewModel(survey, participatorRepository));
            }
            return View(surveyViewModels);
        }

        [Authorize]
        public ActionResult DeleteSurvey(string id)
        {
            // Runs before Delete, so if the ownership assertion throws, nothing is removed.
            surveyRepository.AssertOwner(id, User.Identity.Name);
            surveyRepository.Delete(id);

            return Content("success");
        }

        public ActionResult About()
        {            
            return View();
        }
    }
}
