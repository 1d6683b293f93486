/*
 * Stores and loads Editor rows. Each operation opens its own SweetSurveyModelContainer. Create
 * assigns a random six-letter id when none is set. Update and Delete go through the static
 * RepositoryBase helpers, which attach the entity to a fresh container, so they need detached
 * entities. Get detaches by default for that reason.
 */
using SweetSurvey.Models;
using System.Linq;

namespace SweetSurvey.Models.Repositories
{
    public class EditorRepository : RepositoryBase, IEditorRepository
    {
        /// <summary>
        /// Create temporary editor
        /// <para>This method will return a temporary editor id.</para>
        /// </summary>
        /// <returns>Temporary editor id</returns>
        public string CreateTemporaryEditor()
        {
            return Create(new Editor());
        }

        /// <summary>
        /// Create temporary editor if not existed
        /// <para>This method will create a temporary editor with specified id if not existed.</para>
        /// </summary>
        public void CreateIfNotExisted(string editorId)
        {
            var container = new SweetSurveyModelContainer();
            // Counts matching rows instead of fetching them. A count of zero means the id is free.
            var count = container.Editors.Where(e => e.Id == editorId).Count();
            if (count == 0)
            {
                // The editor is stored with the caller's id, not a generated one.
                container.Editors.AddObject(new Editor { Id = editorId });
                container.SaveChanges();
            }
        }

        public Editor Get(string id, bool detaching = true)
        {
            var container = new SweetSurveyModelContainer();
            // Single throws when no editor has the id, and also when more than one does.
            var editor = container.Editors.Where(e => e.Id == id).Single();

            if (detaching)
            {
                // Detaching lets the returned editor be attached to another container later, as
                // RepositoryBase.Update does.
                container.Detach(editor);
            }

            return editor;
        }

        public string Create(Editor entity)
        {
            // An id the caller has already set is kept.
            if (string.IsNullOrEmpty(entity.Id))
            {
                entity.Id = RepositoryBase.GenerateRandomId();
            }

            using (var container = new SweetSurveyModelContainer())
            {
                container.Editors.AddObject(entity);
                container.SaveChanges();
            }

            return entity.Id;
        }

        public void Update(Editor entity)
        {
            RepositoryBase.Update(entity, System.Data.EntityState.Modified);
        }

        public void Delete(string id)
        {
            // Delete first loads the editor detached, so an unknown id throws before anything is
            // written.
            RepositoryBase.Delete(Get(id, detaching: true));
        }
    }
}
