/*
 * Pins down CookingUtil's contract with xUnit facts. Cooked scenes live under a Cooked subfolder
 * with a _cooked suffix, and the uncooked path reverses that. Either marker alone makes a path
 * count as cooked. Full paths are rooted at the working directory. The cookable search returns
 * exactly one scene's ICookables, in hierarchy order.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Cooking.Tests
{
    public class CookingUtilTests
    {
        /// <summary>
        /// The members only satisfy the interface; the search test compares identities and never
        /// calls them.
        /// </summary>
        class TestCookable : MonoBehaviour, ICookable
        {
            public CookFlags CookOptions(int inLayer) { return CookFlags.DoNotCook; }
            public int CookLayerMask() { return 0; }
            public bool IsCooked(int inLayer) { return false; }
            public void Cook(int inLayer) { }
        }

        [Fact]
        public void GetCookedPath_PutsSceneUnderCookedWithSuffix()
        {
            Assert.Equal("Assets/Scenes/Cooked/Level1_cooked.unity", CookingUtil.GetCookedPath("Assets/Scenes/Level1.unity"));
            // A one-letter name checks that the suffix goes before the extension even when the
            // name is short.
            Assert.Equal("Assets/Scenes/Cooked/t_cooked.unity", CookingUtil.GetCookedPath("Assets/Scenes/t.unity"));
        }

        [Fact]
        public void GetUncookedPath_ReversesGetCookedPath()
        {
            Assert.Equal("Assets/Scenes/Level1.unity", CookingUtil.GetUncookedPath("Assets/Scenes/Cooked/Level1_cooked.unity"));
            Assert.Equal("Assets/Scenes/t.unity", CookingUtil.GetUncookedPath("Assets/Scenes/Cooked/t_cooked.unity"));
            // The input already ends in _cooked, so the round trip must strip only the suffix
            // GetCookedPath added and give back A_cooked unchanged.
            Assert.Equal("Assets/Scenes/A_cooked.unity", CookingUtil.GetUncookedPath(CookingUtil.GetCookedPath("Assets/Scenes/A_cooked.unity")));
        }

        [Fact]
        public void IsCookedPath_ByFolderOrSuffix()
        {
            Assert.True(CookingUtil.IsCookedPath("Assets/Scenes/Cooked/Level1.unity"));
            // The folder alone (previous line) or the suffix alone is enough to count as cooked.
            Assert.True(CookingUtil.IsCookedPath("X_cooked.unity"));
            Assert.False(CookingUtil.IsCookedPath("Assets/Scenes/Level1.unity"));
            Assert.False(CookingUtil.IsCookedPath(""));
            // Empty and null inputs must give false rather than throw.
            Assert.False(CookingUtil.IsCookedPath(null));
        }

        [Fact]
        public void FullPaths_AreUnderWorkingDirectory()
        {
            string projectPath = Directory.GetCurrentDirectory();
            // Only the path matters here, so the scene has no root objects.
            Scene scene = new Scene("Assets/Scenes/Level1.unity");
            Scene cookedScene = new Scene("Assets/Scenes/Cooked/Level1_cooked.unity");

            Assert.Equal(projectPath + "/Assets/Scenes/Level1.unity", CookingUtil.GetFullPathForScene(scene));
            Assert.Equal(Path.Combine(projectPath, "Assets/Scenes/Cooked/Level1_cooked.unity"), CookingUtil.GetFullCookedPathForScene(scene));
            Assert.Equal(projectPath + "/Assets/Scenes/Level1.unity", CookingUtil.GetFullUncookedPathForScene(cookedScene));
        }

        [Fact]
        public void GetSceneCookables_ReturnsExactlyTheScenesCookables()
        {
            GameObject root = new GameObject("Root");
            GameObject child = new GameObject("Child");
            GameObject grandChild = new GameObject("GrandChild");
            GameObject other = new GameObject("Other");
            child.transform.SetParent(root.transform);
            // The three levels prove the search walks all descendants, not just direct children.
            grandChild.transform.SetParent(child.transform);
            other.AddComponent<MonoBehaviour>();
            ICookable onRoot = root.AddComponent<TestCookable>();
            ICookable onGrandChild = grandChild.AddComponent<TestCookable>();
            // The list starts with a stray entry, so the result must replace its contents rather
            // than append to them.
            List<ICookable> cookables = new List<ICookable> { new TestCookable() };

            CookingUtil.GetSceneCookables(new Scene("Assets/Scenes/Level1.unity", root, other), cookables);

            // Root comes before GrandChild because the search goes root-first down the hierarchy.
            // Child has no cookable, and Other's plain MonoBehaviour adds nothing.
            Assert.Equal(new[] { onRoot, onGrandChild }, cookables);
        }
    }
}
