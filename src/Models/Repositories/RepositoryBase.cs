/*
 * Shared repository helpers: random six-letter ids, and update or delete of a detached entity by
 * attaching it to a fresh container and saving.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Security.Cryptography;
using System.Text;
using SweetSurvey.Models;
using System.Data;

namespace SweetSurvey.Models.Repositories
{
    public abstract class RepositoryBase
    {
        /// <summary>
        /// Default random id length: 6
        /// </summary>
        private const int ID_LENGTH = 6;

        /// <summary>
        /// Random Instance
        /// </summary>
        private static readonly RandomNumberGenerator random = new RNGCryptoServiceProvider();

        /// <summary>
        /// Each of the six characters is one of 52 letters, which gives 52^6 = 19,770,609,664
        /// possible ids.
        /// </summary>
        public static string GenerateRandomId()
        {
            var result = new StringBuilder();
            for (int i = 0; i < ID_LENGTH; i++)
            {
                result.Append(GenerateRandomCharacter());
            }
            return result.ToString();
        }

        private static char GenerateRandomCharacter()
        {
            var buffer = new byte[1];
            int value;
            // Bytes of 208 or more are redrawn. Since 208 = 4 × 52, the value % 52 that follows is
            // evenly spread over 0 to 51.
            do
            {
                random.GetBytes(buffer);
                value = buffer[0];
            }
            while (value >= 208);

            value %= 52;
            // 0 to 25 map to 'a' to 'z' and 26 to 51 map to 'A' to 'Z'. For example, byte 130
            // gives 130 % 52 = 26, which is 'A'.
            return value < 26 ? (char)('a' + value) : (char)('A' + value - 26);
        }

        public static void Update(EntityObject entity, System.Data.EntityState state = System.Data.EntityState.Modified)
        {
            using (var container = new SweetSurveyModelContainer())
            {
                // The entity must not be tracked by another context. Changing its state to
                // Modified marks every property for writing.
                container.Attach(entity);
                container.ObjectStateManager.ChangeObjectState(entity, state);
                container.SaveChanges();

                // After a delete the entity is already Detached. After a modify it stays attached,
                // so it is detached to be reusable by the caller.
                if (entity.EntityState != System.Data.EntityState.Detached)
                {
                    container.Detach(entity);
                }
            }
        }

        public static void Delete(EntityObject entity)
        {
            RepositoryBase.Update(entity, EntityState.Deleted);
        }
    }
}
