/*
 * Shows how CookingUtil's path helpers and its cookable search behave when run against scenes
 * built in code. ExampleCookable is the minimal ICookable implementation, and Main builds one
 * small scene per command-line path. For each scene it prints the path conversions and the names
 * of the cookables found.
 */
using System;
using System.Collections.Generic;
using Cooking;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Example
{
    /// <summary>
    /// A cookable as a user of the library writes one.
    /// </summary>
    class ExampleCookable : MonoBehaviour, ICookable
    {
        private bool m_Cooked;

        /// <summary>
        /// Returning 0 sets no CookFlags, so every layer gets the default cooking behaviour.
        /// </summary>
        public CookFlags CookOptions(int inLayer)
        {
            return 0;
        }

        public int CookLayerMask()
        {
            // ~0 sets every bit, so the mask covers every layer.
            return ~0;
        }

        public bool IsCooked(int inLayer)
        {
            // There is a single flag for all layers, so once Cook runs on any layer, every layer
            // reports as cooked.
            return m_Cooked;
        }

        public void Cook(int inLayer)
        {
            m_Cooked = true;
        }
    }

    /// <summary>
    /// Does the engine's part: lays out a scene at each path given, then asks CookingUtil about it.
    /// </summary>
    static class Program
    {
        static void Main(string[] inPaths)
        {
            List<ICookable> cookables = new List<ICookable>();
            foreach (string path in inPaths)
            {
                GameObject root = new GameObject("Root");
                GameObject child = new GameObject("Child");
                child.transform.SetParent(root.transform);
                root.AddComponent<ExampleCookable>();
                child.AddComponent<ExampleCookable>();
                // This plain MonoBehaviour is not an ICookable, so it shows how non-cookable
                // components are treated; in the tests such components are left out.
                root.AddComponent<MonoBehaviour>();
                Scene scene = new Scene(path, root);

                Console.WriteLine(path);
                Console.WriteLine("  cooked path:        " + CookingUtil.GetCookedPath(path));
                Console.WriteLine("  uncooked path:      " + CookingUtil.GetUncookedPath(path));
                Console.WriteLine("  is cooked:          " + CookingUtil.IsCookedPath(path));
                Console.WriteLine("  full path:          " + CookingUtil.GetFullPathForScene(scene));
                Console.WriteLine("  full cooked path:   " + CookingUtil.GetFullCookedPathForScene(scene));
                Console.WriteLine("  full uncooked path: " + CookingUtil.GetFullUncookedPathForScene(scene));
                // The same list is reused for every path, and the tests require GetSceneCookables
                // to replace its contents. The count should therefore cover only this scene: 2,
                // Root and Child.
                CookingUtil.GetSceneCookables(scene, cookables);
                Console.WriteLine("  cookables: " + cookables.Count);
                foreach (ICookable cookable in cookables)
                    Console.WriteLine("    " + ((Component)cookable).gameObject.name);
            }
        }
    }
}
