/*
 * Per-layer cooking contract; CookingUtil.GetSceneCookables gathers implementers from scene
 * hierarchies, including inactive objects.
 */
namespace Cooking
{
    public interface ICookable
    {
        CookFlags CookOptions(int inLayer);

        int CookLayerMask();

        bool IsCooked(int inLayer);

        void Cook(int inLayer);
    }
}
