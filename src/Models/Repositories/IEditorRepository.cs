/*
 * Editor storage keyed by string, able to create temporary editors or ensure one exists.
 */
namespace SweetSurvey.Models.Repositories
{
    public interface IEditorRepository : IRepository<Editor, string>
    {
        string CreateTemporaryEditor();
        void CreateIfNotExisted(string editorId);
    }
}
