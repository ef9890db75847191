// Stand-in for the namespaces UnityEngine.SceneManagement and UnityEngine.SocialPlatforms, which
// the scripts name in using lines. SceneManager gives the host the loaded objects.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public GameObject[] GetRootGameObjects()
        {
            return GameObject.roots.ToArray();
        }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene();
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    interface INamespaceMarker
    {
    }
}
