/*
 * Provides POST-only JSON endpoints for the survey editor's question list. Sample questions and a
 * survey's stored questions both go through QuestionsViewModel, so the client gets the same array
 * shape either way. Create stores nothing: it deserializes the posted question, gives it a new
 * random id and echoes it back. On any failure it logs the exception and returns an empty
 * QuestionViewModel.
 */
using System;
using System.Web;
using System.Web.Mvc;
using SweetSurvey.Models.Repositories;
using SweetSurvey.Models.ViewModels;
using SweetSurvey.Models;

namespace SweetSurvey.Controllers
{
    public class QuestionController : ControllerBase
    {
        IQuestionRepository repository;
        public QuestionController(IQuestionRepository repository)
        {
            this.repository = repository;
        }

        [HttpPost]
        public ActionResult GetSampleQuestions()
        {
            var questions = repository.GetSampleQuestions();
            var result = new QuestionsViewModel(questions);
            return Json(result);
        }

        [HttpPost]
        public ActionResult GetQuestions(string surveyId)
        {
            var questions = repository.GetQuestionsBySurveyId(surveyId);
            var result = new QuestionsViewModel(questions);
            return Json(result);
        }

        [HttpPost]
        public ActionResult Create(string questionJsonString)
        {
            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                var questionViewModel = (QuestionViewModel)serializer.Deserialize(questionJsonString, typeof(QuestionViewModel));

                // The id is generated here but not persisted; the questions are saved only later,
                // when the survey is published.
                questionViewModel.QuestionId = RepositoryBase.GenerateRandomId();

                return Json(questionViewModel);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // The empty model has a null id and title and an empty Options list, so the client
                // still receives a well-formed object.
                return Json(new QuestionViewModel());
            }
        }
    }
}
