// Stand-in for the parts of the LoreSoft.MathExpressions library that ExpressionBase.cs uses:
// IExpression, the MathEvaluate delegate and the library's message strings.
namespace LoreSoft.MathExpressions
{
    /// <summary>Computes an expression from its arguments.</summary>
    public delegate double MathEvaluate(double[] numbers);

    /// <summary>An operator or function of an expression: how many arguments it takes and how it computes.</summary>
    public interface IExpression
    {
        int ArgumentCount { get; }

        MathEvaluate Evaluate { get; set; }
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
