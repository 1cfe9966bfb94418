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

    /// <summary>
    /// Tick labels generated from the values (Default), from the values as OLE dates shown in
    /// DateTimeFormat (DateTime), or provided by the user in Labels (Custom).
    /// </summary>
    public enum LabelFormat
    {
        Default,
        DateTime,
        Custom
    }

    public enum AxisType
    {
        Normal,
        Inverted,
        Logarithmic
    }

    public enum AxisPlacement
    {
        Left,
        Right
    }

    public enum LegendPlacement
    {
        Left,
        Right,
        Bottom
    }

    /// <summary>
    /// Drawn before each series name in the legend: a line, a filled box, or the plot's Symbol.
    /// </summary>
    public enum LegendSymbol
    {
        Line,
        Box,
        Symbol
    }

    /// <summary>
    /// The type, if any, of gradient used to paint a background; the others follow LinearGradientMode.
    /// </summary>
    public enum Gradient
    {
        None,
        Horizontal,
        Vertical,
        ForwardDiagonal,
        BackwardDiagonal
    }

}
