namespace Dratalin.GI
{
    public enum Symbol
    {
        Circle,
        Square,
        Diamond,
        Triangle,
        InvertedTriangle,
        Custom
    }

    public enum PlotType
    {
        Line,
        Bar,
        Symbols,
        LineAndSymbols,
        Area,
    }


    public enum ScrollMode
    {
        /// <summary>
        /// Explicit values keep Hide at zero, so a default-initialized ScrollMode hides the bar.
        /// </summary>
        Hide = 0,
        Show = 1,
    }


}
