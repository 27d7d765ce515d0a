/*
 * Four quality levels; page previews set the shared converter to Low.
 */
namespace PrintMgr
{
    public enum OutputQuality
    {
        Low,
        Normal,
        Good,
        Super
    }

}
