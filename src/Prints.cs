/*
 * Declares enumerations that classify drawn shapes, point-drawing styles, editable object kinds
 * and user interaction modes, with warning 1591 (missing XML comments on public members) turned
 * off for them.
 */
#pragma warning disable 1591

namespace PdfEditer
{
    public enum GdiObjTypes
    {
        Base,
        Points,
        Line,
        Rectangle,
        Ellipse,
        Image,
        Text,
    }

    public enum GdiPointTypes
    {
        Pen,
        Brush,
    }

    public enum PdfObjTypes
    {
        Base,
        Gdi,
    }

    public enum UserCtlType
    {
        Move,
        DrawPen,
        DrawBrush,
        DrawRubber,
        DrawLine,
        DrawRect,
        DrawEllipse,
        AddImage,
        AddText
    }
}

#pragma warning restore 1591
