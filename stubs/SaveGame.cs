// Stand-in for BayatGames.SaveGameFree.SaveGame: each identifier is a JSON file of every public
// field of the saved object, under Application.persistentDataPath.
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using UnityEngine;

namespace BayatGames.SaveGameFree
{
    public static class SaveGame
    {
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { SerializeCompilerGeneratedMembers = false },
            ObjectCreationHandling = ObjectCreationHandling.Replace
        };

        static string FilePath(string identifier)
        {
            return Path.Combine(Application.persistentDataPath, identifier + ".json");
        }

        public static void Save<T>(string identifier, T obj)
        {
            File.WriteAllText(FilePath(identifier), JsonConvert.SerializeObject(obj, settings));
        }

        /// <summary>The saved object, or default when nothing is saved under the identifier.</summary>
        public static T Load<T>(string identifier)
        {
            return Exists(identifier) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(FilePath(identifier)), settings) : default;
        }

        public static bool Exists(string identifier)
        {
            return File.Exists(FilePath(identifier));
        }

        public static void Delete(string identifier)
        {
            File.Delete(FilePath(identifier));
        }
    }
}
