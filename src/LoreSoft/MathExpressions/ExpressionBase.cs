using System;

using LoreSoft.MathExpressions.Properties;

namespace LoreSoft.MathExpressions
{
    #region ExpressionBase

    /// <summary>
    /// Base class for internal expression impmentation
    /// </summary>
    public abstract class ExpressionBase : IExpression
    {
        private MathEvaluate _evaluateDelegate;

        /// <summary>
        /// Gets the expression argument count.
        /// </summary>
        /// <value>The expression argument count.</value>
        public abstract int ArgumentCount
        {
            get;
        }

        /// <summary>
        /// Gets or sets the math evaluate.
        /// </summary>
        /// <value>The math evaluate.</value>
        public virtual MathEvaluate Evaluate
        {
            get { return _evaluateDelegate; }
            set{ _evaluateDelegate = value;}
        }

        /// <summary>
        /// Validates the specified numbers.
        /// </summary>
        /// <param name="numbers">The numbers.</param>
        protected void Validate(double[] numbers)
        {
            if (numbers == null)
                throw new ArgumentNullException("numbers");
            if (numbers.Length != this.ArgumentCount)
                throw new ArgumentException(Resources.InvalidLengthOfArray, "numbers");
        }
    }
    #endregion
}
