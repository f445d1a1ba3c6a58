/*
 * Core contracts of the expression engine: an expression evaluates itself against a site that
 * resolves names to objects and functions, a function is called with a name plus arguments, and
 * Token lists the lexical units an expression is scanned into.
 */
using System;

namespace SysaVel.Framework.Expressions
{
    public interface ICustomFunction : IFunction
    {
        string CustomDescription { get; }
        int QuantityParameters { get; }
    }

    [ExcludeDocumentation]
    public interface IExpression
    {
        /// <summary>
        /// resultType names the type the caller asks for, and the site is where names used in the
        /// expression are looked up.
        /// </summary>
        object Evaluate(Type resultType, IExpressionSite site);
    }

    [ExcludeDocumentation]
    public interface IExpressionSite
    {
        object GetObject(string name);
        IFunction GetFunction(string name);
    }

    public interface IFunction
    {
        /// <summary>
        /// The called name is passed in, so one function object may serve several names.
        /// </summary>
        object Evaluate(string name, params object[] prms);
    }

    [ExcludeDocumentation]
    public enum Token
    {
        Plus = 0,
        Minus = 1,
        Divide = 2,
        Multiply = 3,
        Mod = 4,
        Concat = 5,
        Less = 6,
        LessEquals = 7,
        Greater = 8,
        GreaterEquals = 9,
        Equals = 10,
        NotEquals = 11,
        And = 12,
        Or = 13,
        Not = 14,
        OpeningRoundBracket = 15,
        ClosingRoundBracket = 16,
        OpeningSquareBracket = 17,
        ClosingSquareBracket = 18,
        True = 19,
        False = 20,
        Comma = 21,
        Dot = 22,
        Identifier = 23,
        Number = 24,
        String = 25,
        Null = 26,
        ScanEnd = 27
    }
}
