/*
 * An empty component marked to run in edit mode as well as play mode.
 */
using UnityEngine;

namespace Cooking.Editor
{
    [ExecuteAlways]
    class CookedScene : MonoBehaviour
    {
    }
}
