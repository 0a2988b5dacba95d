/*
 * Lists the three kinds of value a device parameter can hold.
 */
namespace ACT20MExample.Devices.Act20p
{
    public enum ParameterType
    {
        Enum,
        Bool,
        String
    }
}
