/*
 * Static wrappers around Json.NET that turn any object into a JSON string and back into a
 * requested type.
 */
using System;
using Newtonsoft.Json;

namespace Lorrotra.Utility
{
    public class ObjectSerializer
    {
        #region Public Methods

        public static string SerializeToJson(object obj)
        {
            try
            {
                string result = JsonConvert.SerializeObject(obj);
                return result;
            }
            catch (Exception e)
            {
                // Exceptions from Json.NET are passed on to the caller unchanged in type.
                throw e;
            }
        }

        /// <summary>
        /// Example: DeserializeFromJson&lt;int&gt;("5") returns 5, while text that cannot be read
        /// as T throws.
        /// </summary>
        public static T DeserializeFromJson<T>(string jsonObj)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(jsonObj);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

    }
}
