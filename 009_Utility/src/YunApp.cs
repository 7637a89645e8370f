/*
 * Abstract base whose subclasses implement Run, which takes a string argument array.
 */
namespace Utility
{
    public abstract class YunApp
    {
        public abstract void Run(string[] args);
    }
}
