/*
 * Generic create, read, update and delete by id; Create returns a string whatever TId is.
 */
namespace SweetSurvey.Models.Repositories
{
    public interface IRepository<TModel, TId>
    {
        /// <summary>
        /// The detaching flag defaults to true.
        /// </summary>
        TModel Get(TId id, bool detaching = true);
        string Create(TModel entity);
        void Update(TModel entity);
        void Delete(TId id);
    }
}
