namespace PrintMgr
{
    /// <summary>
    /// Handle the user drags to resize a page.
    /// </summary>
    public enum PageControlPosition
    {
        TopLeft = 0,
        Top = 1,
        TopRight = 2,
        Left = 3,
        Right = 4,
        BottomLeft = 5,
        Bottom = 6,
        BottomRight = 7,
    }
}
