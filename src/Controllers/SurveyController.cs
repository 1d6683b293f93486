/*
 * Handles a survey's life cycle for editors and respondents: filling out, viewing results, editing
 * and publishing. FillOut, Submitted, Report and EditSurvey each load the survey by id to show its
 * title. Submitted and Report share GetSurveyResults to build per-question results. Publish is the
 * write path. It resolves an editor, creates or updates the survey, replaces the survey's
 * questions with the posted list, and answers with the Published page's URL as plain text.
 */
using SweetSurvey.Models;
using SweetSurvey.Models.Repositories;
using SweetSurvey.Models.ViewModels;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using SweetSurvey.Extentions;
using System.Web.Script.Serialization;

namespace SweetSurvey.Controllers
{ 
    public class SurveyController : ControllerBase
    {
        IEditorRepository editorRepository;
        ISurveyRepository surveyRepository;
        IQuestionRepository questionRepository;
        IOptionRepository optionRepository;
        IAnswerRepository answerRepository;
        
        public SurveyController(IEditorRepository editorRepository, ISurveyRepository surveyRepository, IQuestionRepository questionRepository, IOptionRepository optionRepository, IAnswerRepository answerRepository)
        {
            this.editorRepository = editorRepository;
            this.surveyRepository = surveyRepository;
            this.questionRepository = questionRepository;
            this.optionRepository = optionRepository;
            this.answerRepository = answerRepository;
        }

        public ActionResult FillOut(string id)
        {
            ViewBag.SurveyId = id;
            ViewBag.Title = surveyRepository.Get(id, true).Title;
            return View();
        }

        public ActionResult Submitted(string id)
        {
            // Submitted and Report render the same results model; they differ only in the ViewBag
            // key that carries the title.
            ViewBag.Title = surveyRepository.Get(id, true).Title;
            return View(GetSurveyResults(id));
        }

        public ActionResult Report(string id)
        {
            ViewBag.SurveyTitle = surveyRepository.Get(id, true).Title;
            return View(GetSurveyResults(id));
        }

        /// <summary>
        /// Builds one ResultViewModel per question, in the order GetQuestionsBySurveyId returns
        /// them; a survey with no questions yields an empty result.
        /// </summary>
        private ResultsViewModel GetSurveyResults(string id)
        {
            var questions = questionRepository.GetQuestionsBySurveyId(id);
            var result = new ResultsViewModel();
            foreach (var question in questions)
            {
                result.Add(new ResultViewModel(question, answerRepository, optionRepository));
            }
            return result;
        }

        //
        // GET: /Survey/Details/5

        public ActionResult Details(int id)
        {
            return View();
        }

        //
        // GET: /Survey/Create

        public ActionResult Create()
        {
            return View();
        } 

        //
        // POST: /Survey/Create

        [HttpPost]
        public ActionResult Create(FormCollection collection)
        {
            try
            {
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }
        
        //
        // GET: /Survey/Edit/5
 
        public ActionResult Edit(string id)
        {
            // Edit only records the id; the EditSurvey child action does the loading when the view
            // renders it.
            ViewBag.SurveyId = id;
            return View();
        }

        /// <summary>
        /// Can only be rendered from within another view, not requested by URL. An empty id gives a
        /// new survey: it uses the sample questions endpoint and a placeholder title. Otherwise it
        /// uses the survey's own questions endpoint and its stored title.
        /// </summary>
        [ChildActionOnly]
        public ActionResult EditSurvey(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                ViewBag.QuestionsAjaxUrl = Url.Action("GetSampleQuestions", "Question");
                ViewBag.SurveyTitle = "Sample Survey Title";
            }
            else
            {
                ViewBag.SurveyId = id;
                ViewBag.QuestionsAjaxUrl = Url.Action("GetQuestions", "Question", new { surveyId = id });
                ViewBag.SurveyTitle = surveyRepository.Get(id, true).Title;
            }
            return PartialView();
        }

        //
        // POST: /Survey/Edit/5

        [HttpPost]
        public ActionResult Edit(int id, FormCollection collection)
        {
            try
            {
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        //
        // GET: /Survey/Delete/5
 
        public ActionResult Delete(int id)
        {
            return View();
        }

        //
        // POST: /Survey/Delete/5

        [HttpPost]
        public ActionResult Delete(int id, FormCollection collection)
        {
            try
            {
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        /// <summary>
        /// Turns off request validation so that markup-like characters in the title or the
        /// questions JSON don't cause the post to be rejected.
        /// </summary>
        [ValidateInput(false)]
        [HttpPost]
        public ActionResult Publish(string surveyId, string title, string questions)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            ICollection<QuestionViewModel> questionArray = serializer.Deserialize<ICollection<QuestionViewModel>>(questions);
            // With no posted questions, nothing is created: no editor, survey or question records,
            // and the result is null.
            if (questionArray == null || questionArray.Count == 0)
            {
                //should not be here
                return null;
            }

            string editorId = string.Empty;
            // A signed-in user gets an editor record keyed by login name if none exists yet; an
            // anonymous user gets a newly created temporary editor.
            if (User.Identity.IsAuthenticated)
            {
                string userId = User.Identity.Name;
                editorRepository.CreateIfNotExisted(userId);
                editorId = userId;
            }
            else
            {
                editorId = editorRepository.CreateTemporaryEditor();
            }

            //create or update
            Survey newSurvey;
            // An empty surveyId means a new survey; the id returned by Create replaces it, so the
            // questions below attach to the new survey.
            if (string.IsNullOrEmpty(surveyId))
            {
                newSurvey = new Survey()
                {
                    EditorId = editorId,
                    Title = title,
                    DateCreated = DateTime.Now
                };
                surveyId = surveyRepository.Create(newSurvey);
            }
            else
            {
                // Ownership is asserted before any change. The title is then updated and every
                // existing question is deleted, so the posted list fully replaces the old set.
                surveyRepository.AssertOwner(surveyId, User.Identity.Name);
                newSurvey = surveyRepository.Get(surveyId, true);
                newSurvey.Title = title;
                surveyRepository.Update(newSurvey);

                var qRepos = new QuestionRepository();
                qRepos.DeleteQuestionsBySurveyId(surveyId);
            }

            Question question;
            string createdQuestionId;
            // Each posted item becomes a new Question. Apply copies only its Index and Title, so
            // the client-side QuestionId is not reused. Its options are stored under the newly
            // created question id.
            foreach (var item in questionArray)
            {
                question = new Question();
                item.Apply(ref question);
                question.SurveyId = surveyId;
                createdQuestionId = questionRepository.Create(question);
                optionRepository.CreateOptionsByQuestionId(createdQuestionId, item.Options);
            }

            // Returns the URL as plain content rather than redirecting, so the ajax caller
            // navigates itself.
            return Content(Url.Action("Published", new { id = surveyId }));
        }

        public ActionResult Published(string id)
        {
            ViewBag.SurveyId = id;
            return View();
        }
    }
}
