/*
 * Holds a Revit family symbol together with a power value and a length value, and formats all
 * three as one semicolon-separated line of text.
 */
using Autodesk.Revit.DB;


namespace FennoVex.Revit.Extentions.Calculate.Heating
{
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
            // A null symbol throws here, and the doubles are formatted with the current culture.
            return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
        }
    }
}
