/*
 * Declares two empty classes with no members or behaviour.
 */
namespace CoreUtils.Utils
{
    class MemoryLeakItem
    {
    }

    public class MemoryLeakDog
    {
    }
}
