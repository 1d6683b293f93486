/*
 * Declares one Apply step; the model is passed by ref, so implementations may reassign it.
 */
namespace SweetSurvey.Models
{
    interface IApplyChanges<TModel>
    {
        void Apply(ref TModel model);
    }
}
