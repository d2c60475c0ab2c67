/*
 * Abstract entry point whose subclasses implement Run for command-line arguments.
 */
namespace Utility
{
    public abstract class YunApp
    {
        public abstract void Run(string[] args);
    }
}
