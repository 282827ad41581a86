/*
 * Pairs a Revit family type with a power and length value, and renders all three as one
 * semicolon-separated line of text.
 */
using Autodesk.Revit.DB;

namespace BelneRio.Revit.Extentions.Calculate.Heating;

public class RadiatorSymbolInfo
{
    public FamilySymbol symbol;
    public double Power;
    public double Length;

    public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
    {
        this.symbol = symbol;
        this.Power = Power;
        this.Length = Length;
    }

    public override string ToString()
    {
        // Requires a non-null symbol, because the constructor stores it without checking.
        return $"symbolId={symbol.Id};Power={Power};Length={Length}";
    }
}
