/*
 * A list of per-question results with no members of its own.
 */
using System.Collections.Generic;

namespace SweetSurvey.Models.ViewModels
{
    public class ResultsViewModel : List<ResultViewModel>
    {

    }
}
