/*
 * Base for types that accept an IDevice visitor through Accept.
 */
namespace ACT20MExample.Devices
{
    abstract class Element
    {
        public abstract void Accept(IDevice dev);
    }
}
