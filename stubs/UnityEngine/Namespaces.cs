// Stand-in for the Unity engine.
using System;

namespace UnityEngine.Audio { }

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action builder;

        /// <summary>
        /// Rebuilds at once through builder; Unity finishes a scene load in the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (GameObject gameObject in GameObject.all.ToArray())
                if (!gameObject.kept)
                    Object.Destroy(gameObject);
            builder();
        }
    }
}
