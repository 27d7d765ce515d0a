/*
 * Two sizing choices, Crop and Scale, with fixed values zero and one.
 */
namespace PrintMgr
{
    public enum SizeMode
    {
        Crop = 0,
        Scale = 1,
    }
}
