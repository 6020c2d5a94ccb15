using System;

namespace Cooking
{
    /// <summary>
    /// Implement this interface if your cooked object handles asynchronous tasks
    /// </summary>
    public interface IAsyncCookable
    {
        /// <summary>
        /// The event to be sent when the asynchronous object is done.
        /// OBJ: It is usually used to wait for end of operations before cooking the scene.
        /// </summary>
        event Action OnFinishEvent;
    }
}
