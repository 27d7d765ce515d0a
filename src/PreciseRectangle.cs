namespace PrintMgr
{
    /// <summary>
    /// Rectangle with double precision coordinates, in media units.
    /// </summary>
    public class PreciseRectangle
    {
        public double Left;
        public double Top;
        public double Width;
        public double Height;
    }
}
