namespace PrintMgr
{
    /// <summary>
    /// Area given by its edges with double precision, in media units.
    /// </summary>
    public class PreciseArea
    {
        public double Left;
        public double Top;
        public double Right;
        public double Bottom;
    }
}
