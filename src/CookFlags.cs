/*
 * Defines combinable cooking option bits; only DoNotCook, value 1, exists.
 */
using System;

namespace Cooking
{
    [Flags]
    public enum CookFlags
    {
        DoNotCook = 1 << 0  // 1
    }
}
