using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;

namespace Cooking
{
    public static class CookingUtil
    {
        /// <summary>
        /// Reused across calls to avoid allocating a list per root object.
        /// </summary>
        private static List<ICookable> s_TmpCookables = new List<ICookable>();
        static readonly string k_CookedSuffix = "_cooked";
        static readonly string k_UncookedDirectory = "Scenes";
        static readonly string k_CookedDirectory = "Scenes/Cooked";

        /// <summary>
        /// Returns cooked path. Exemple "BasicScene" -> "BasicScene_cooked".
        /// Sample path : "Scenes/Levels/Cooked/Level1_cooked.unity"
        /// </summary>
        /// <param name="inScene">The uncooked scene</param>
        /// <returns>Cooked path from a scene.</returns>
        public static string GetFullCookedPathForScene(Scene inScene)
        {
            string resultName = GetCookedPath(inScene.path);
            // Resolves against the process working directory, which is the project root in the
            // editor.
            return Path.Combine(Directory.GetCurrentDirectory(), resultName);
        }

        /// <summary>
        /// Returns cooked path. Exemple : "Assets/Scenes/Level1.unity" -> "Assets/Scenes/Cooked/Level1_cooked.unity"
        /// </summary>
        /// <param name="inPath">The uncooked path to a scene</param>
        /// <returns></returns>
        public static string GetCookedPath(string inPath)
        {
            // Replaces directory "Scenes" in path by "Scenes/Cooked"
            string cookedPath = Path.GetDirectoryName(inPath).Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                .Replace(k_UncookedDirectory, k_CookedDirectory);

            string sceneFile = Path.GetFileName(inPath);  // Example: BasicScene.unity OR BasicScene_naked.unity
            string sceneFileNoSuffix = Path.GetFileNameWithoutExtension(sceneFile); // Example: BasicScene OR BasicScene_naked
            string cookedFile = sceneFileNoSuffix + k_CookedSuffix + Path.GetExtension(sceneFile);   // Example: BasicScene_cooked.unity OR BasicScene_naked_cooked.unity

            return cookedPath + Path.AltDirectorySeparatorChar + cookedFile;
        }

        /// <summary>
        /// Returns uncooked path. Exemple : "/Documents/MyProject/Scenes/Cooked/Level1_cooked.unity" -> "/Documents/MyProject/Scenes/Level1.unity"
        /// </summary>
        /// <param name="inScene"></param>
        /// <returns></returns>
        public static string GetFullUncookedPathForScene(Scene inScene)
        {
            string projectPath = Directory.GetCurrentDirectory().Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string uncookedPath = GetUncookedPath(inScene.path);
            return projectPath + Path.AltDirectorySeparatorChar + uncookedPath;
        }

        public static string GetUncookedPath(string inPath)
        {
            // Replaces "Scenes/Cooked" in path by "Scenes"
            string uncookedPath = Path.GetDirectoryName(inPath).Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                .Replace(k_CookedDirectory, k_UncookedDirectory);

            // Strips only the trailing "_cooked" of the bare name.
            string sceneFileNoSuffix = Path.GetFileNameWithoutExtension(inPath);
            if (sceneFileNoSuffix.EndsWith(k_CookedSuffix))
                sceneFileNoSuffix = sceneFileNoSuffix.Substring(0, sceneFileNoSuffix.Length - k_CookedSuffix.Length);
            string uncookedFile = sceneFileNoSuffix + Path.GetExtension(inPath);
            return uncookedPath + Path.AltDirectorySeparatorChar + uncookedFile;
        }

        /// <summary>
        /// Returns full path. Exemple : "Scenes/Levels/Level1.unity" -> "/User/Documents/MyProject/Scenes/Levels/Level1.unity"
        /// </summary>
        /// <param name="inScene"></param>
        /// <returns></returns>
        public static string GetFullPathForScene(Scene inScene)
        {
            string projectPath = Directory.GetCurrentDirectory().Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return projectPath + Path.AltDirectorySeparatorChar + inScene.path;
        }

        /// <summary>
        /// Returns true if the path is part of the "cooked" directory.
        /// </summary>
        /// <param name="inPath">Path to check for cooked.</param>
        /// <returns>true if this is a cooked path, false otherwise.</returns>
        public static bool IsCookedPath(string inPath)
        {
            if (string.IsNullOrEmpty(inPath))
                return false;

            // The directory of a bare file name is empty, so only the suffix check can succeed
            // then.
            string path = Path.GetDirectoryName(inPath).Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string filename = Path.GetFileNameWithoutExtension(inPath);

            // A path counts as cooked if either the folder or the name matches, so a scene named
            // "X_cooked" outside the cooked folder is still treated as cooked.
            return path.Contains(k_CookedDirectory) || filename.EndsWith(k_CookedSuffix);
        }

        /// <summary>
        /// Get cookables from a scene
        /// </summary>
        public static void GetSceneCookables(Scene inScene, List<ICookable> ioCookables)
        {
            // Results replace, not append to, whatever the caller passed in.
            ioCookables.Clear();
            // Get cookables from scene
            GameObject[] gameObjects = inScene.GetRootGameObjects();
            foreach (var go in gameObjects)
            {
                // The list is overwritten on each call, so each root's components are copied out
                // before the next root runs; the shared static buffer makes this method unsafe to
                // call from two threads at once.
                go.GetComponentsInChildren(true, s_TmpCookables);
                ioCookables.AddRange(s_TmpCookables);
            }
        }
    }
}
