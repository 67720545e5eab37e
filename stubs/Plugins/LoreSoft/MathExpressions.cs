// Stand-in for the parts of the LoreSoft.MathExpressions library that ExpressionBase.cs uses:
// IExpression, the MathEvaluate delegate and the library's message strings.
namespace LoreSoft.MathExpressions
{
    /// <summary>Computes an expression from its arguments.</summary>
    public delegate double MathEvaluate(double[] numbers);

    /// <summary>An operator or function of an expression.</summary>
    public interface IExpression
    {
    }
}

namespace LoreSoft.MathExpressions.Properties
{
    internal static class Resources
    {
        internal static string InvalidLengthOfArray
        {
            get { return "The number of arguments does not match the expression's argument count."; }
        }
    }
}
