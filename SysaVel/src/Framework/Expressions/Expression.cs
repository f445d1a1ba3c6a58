/*
 * Parses and evaluates a formula in a single pass. A scanner turns the text into tokens one at a
 * time, and a recursive-descent parser computes each value as soon as it has read the operands, so
 * no syntax tree is kept. Names and functions are resolved through the IExpressionSite passed to
 * Evaluate. The position, current token and site live in fields that Evaluate resets on every
 * call, so two evaluations running on one instance at once would overwrite each other. Precedence
 * from lowest: or, and, not, one comparison, &, + and -, * / %, unary signs, then .Property.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace SysaVel.Framework.Expressions
{
	/// <summary>
	/// A formula over the names its site knows (the fields of a value, a report's data...):
	/// numbers, 'texts' or "texts", true, false, null, names (or [names with spaces]), name.Property,
	/// function(arguments) through the site's functions, - + * / % (mod), &amp; (joins texts),
	/// = &lt;&gt; &lt; &lt;= &gt; &gt;=, and, or, not, and brackets. + joins when either side is a text.
	/// </summary>
	public class Expression : IExpression
	{
		private readonly string text;
		/// <summary>
		/// Scanner state: source is the text being read, position is the index of the next unread
		/// character, and token and tokenValue are the current token and its number, text or name.
		/// </summary>
		private string source;
		private int position;
		private Token token;
		private object tokenValue;
		private IExpressionSite site;

		public Expression(string text)
		{
			this.text = text ?? string.Empty;
		}

		public string Text
		{
			get { return text; }
		}

		public object Evaluate(Type resultType, IExpressionSite site)
		{
			this.site = site;
			source = text;
			position = 0;
			Next();
			// Parsing starts at the lowest precedence level; anything left over, such as the
			// second < in a < b < c, is reported as a missing end.
			object result = ParseOr();
			if (token != Token.ScanEnd)
				throw Error("end of the expression");
			// Null, and values already of the requested type, pass through unchanged. Strings use
			// the current culture, and any other type goes through Convert.ChangeType, so "7 / 2"
			// requested as int gives 4 (3.5 rounds to even).
			if (result == null || resultType == null || resultType == typeof(object) || resultType.IsInstanceOfType(result))
				return result;
			if (resultType == typeof(string))
				return Convert.ToString(result, CultureInfo.CurrentCulture);
			return Convert.ChangeType(result, resultType, CultureInfo.InvariantCulture);
		}

		private Exception Error(string expected)
		{
			// The position is the index just after the token read last; it is also stored in
			// Data["Position"] for callers that want to mark the spot.
			FormatException e = new FormatException(string.Format(CultureInfo.CurrentCulture, "Expression '{0}': {1} expected at {2}.", text, expected, position));
			e.Data["Position"] = position;
			return e;
		}

		#region Scanner

		private void Next()
		{
			// Whitespace between tokens is skipped; tokenValue is cleared so that only numbers,
			// strings and names carry one.
			while (position < source.Length && char.IsWhiteSpace(source[position]))
				position++;
			tokenValue = null;
			if (position >= source.Length)
			{
				token = Token.ScanEnd;
				return;
			}
			char c = source[position];
			char n = position + 1 < source.Length ? source[position + 1] : '\0';
			// A dot followed by a digit, as in .5, starts a number; a dot on its own is the
			// property operator.
			if (char.IsDigit(c) || (c == '.' && char.IsDigit(n)))
			{
				int start = position;
				// Only digits and dots are read, so there is no exponent and no sign: "-3" is
				// unary minus applied to 3, and "1.2.3" reaches double.Parse and fails there.
				while (position < source.Length && (char.IsDigit(source[position]) || source[position] == '.'))
					position++;
				token = Token.Number;
				// Literals use the invariant culture, so the decimal point is always '.'.
				tokenValue = double.Parse(source.Substring(start, position - start), CultureInfo.InvariantCulture);
				return;
			}
			if (c == '"' || c == '\'')
			{
				StringBuilder sb = new StringBuilder();
				position++;
				// There are no escapes: the string ends at the next quote of the same kind, so
				// it's can appear inside double quotes.
				while (position < source.Length && source[position] != c)
					sb.Append(source[position++]);
				if (position >= source.Length)
					throw Error("closing quote");
				position++;
				token = Token.String;
				tokenValue = sb.ToString();
				return;
			}
			if (c == '[')
			{
				int end = source.IndexOf(']', position);
				if (end < 0)
					throw Error("]");
				token = Token.Identifier;
				// Everything up to the first ] becomes a trimmed name, so [Unit Price] and even
				// [and] are names rather than keywords.
				tokenValue = source.Substring(position + 1, end - position - 1).Trim();
				position = end + 1;
				return;
			}
			if (char.IsLetter(c) || c == '_')
			{
				int start = position;
				while (position < source.Length && (char.IsLetterOrDigit(source[position]) || source[position] == '_'))
					position++;
				string word = source.Substring(start, position - start);
				// Keywords match in any case; other words keep their case as names.
				switch (word.ToLowerInvariant())
				{
					case "true": token = Token.True; break;
					case "false": token = Token.False; break;
					case "null": token = Token.Null; break;
					case "and": token = Token.And; break;
					case "or": token = Token.Or; break;
					case "not": token = Token.Not; break;
					case "mod": token = Token.Mod; break;
					default:
						token = Token.Identifier;
						tokenValue = word;
						break;
				}
				return;
			}
			// position now points past c; n is the character after c and is used to spot
			// two-character operators.
			position++;
			switch (c)
			{
				case '+': token = Token.Plus; return;
				case '-': token = Token.Minus; return;
				case '*': token = Token.Multiply; return;
				case '/': token = Token.Divide; return;
				case '%': token = Token.Mod; return;
				// && means and, while a single & joins texts.
				case '&': if (n == '&') { position++; token = Token.And; } else token = Token.Concat; return;
				// A single | is not an operator and falls through to the error below.
				case '|': if (n == '|') { position++; token = Token.Or; return; } break;
				case '!': if (n == '=') { position++; token = Token.NotEquals; } else token = Token.Not; return;
				case '(': token = Token.OpeningRoundBracket; return;
				case ')': token = Token.ClosingRoundBracket; return;
				case ',': token = Token.Comma; return;
				case '.': token = Token.Dot; return;
				// = and == both mean equals.
				case '=': if (n == '=') position++; token = Token.Equals; return;
				case '<':
					if (n == '=') { position++; token = Token.LessEquals; }
					else if (n == '>') { position++; token = Token.NotEquals; }
					else token = Token.Less;
					return;
				case '>':
					if (n == '=') { position++; token = Token.GreaterEquals; }
					else token = Token.Greater;
					return;
			}
			throw Error("an operand or an operator");
		}

		#endregion

		#region Parser and evaluation

		private object ParseOr()
		{
			object left = ParseAnd();
			while (token == Token.Or)
			{
				Next();
				object right = ParseAnd();
				// Both sides are parsed and evaluated before the test, because their tokens must
				// be read anyway, so a function call on the right runs even when the left is
				// already true.
				left = ToBoolean(left) || ToBoolean(right);
			}
			return left;
		}

		private object ParseAnd()
		{
			object left = ParseNot();
			while (token == Token.And)
			{
				Next();
				object right = ParseNot();
				left = ToBoolean(left) && ToBoolean(right);
			}
			return left;
		}

		private object ParseNot()
		{
			if (token == Token.Not)
			{
				Next();
				// The recursion lets not repeat: not not x is x converted to a bool.
				return !ToBoolean(ParseNot());
			}
			return ParseComparison();
		}

		private object ParseComparison()
		{
			object left = ParseConcat();
			Token op = token;
			if (op != Token.Equals && op != Token.NotEquals && op != Token.Less && op != Token.LessEquals && op != Token.Greater && op != Token.GreaterEquals)
				return left;
			Next();
			object right = ParseConcat();
			int compare = Compare(left, right);
			switch (op)
			{
				case Token.Equals: return compare == 0;
				case Token.NotEquals: return compare != 0;
				case Token.Less: return compare < 0;
				case Token.LessEquals: return compare <= 0;
				case Token.Greater: return compare > 0;
				default: return compare >= 0;
			}
		}

		private object ParseConcat()
		{
			object left = ParseAdditive();
			while (token == Token.Concat)
			{
				Next();
				// & always joins as text, so 1 & 2 gives "12".
				left = ToText(left) + ToText(ParseAdditive());
			}
			return left;
		}

		private object ParseAdditive()
		{
			object left = ParseTerm();
			while (token == Token.Plus || token == Token.Minus)
			{
				Token op = token;
				Next();
				object right = ParseTerm();
				// A text on either side makes + join: '2' + 3 gives "23". By contrast, 2 - '1'
				// gives 1 because - always converts to numbers.
				if (op == Token.Plus && (left is string || right is string))
					left = ToText(left) + ToText(right);
				else
					left = op == Token.Plus ? ToNumber(left) + ToNumber(right) : ToNumber(left) - ToNumber(right);
			}
			return left;
		}

		private object ParseTerm()
		{
			object left = ParseUnary();
			while (token == Token.Multiply || token == Token.Divide || token == Token.Mod)
			{
				Token op = token;
				Next();
				double right = ToNumber(ParseUnary());
				double l = ToNumber(left);
				// Uses double arithmetic: dividing by zero gives an infinity, and % by zero gives
				// NaN, rather than an exception.
				left = op == Token.Multiply ? l * right : op == Token.Divide ? l / right : l % right;
			}
			return left;
		}

		private object ParseUnary()
		{
			if (token == Token.Minus)
			{
				Next();
				return -ToNumber(ParseUnary());
			}
			if (token == Token.Plus)
			{
				Next();
				return ToNumber(ParseUnary());
			}
			return ParsePostfix();
		}

		private object ParsePostfix()
		{
			object value = ParsePrimary();
			while (token == Token.Dot)
			{
				Next();
				if (token != Token.Identifier)
					throw Error("a property name");
				string name = (string)tokenValue;
				Next();
				// The property is found through TypeDescriptor, ignoring case; a null value or an
				// unknown name raises a format error.
				PropertyDescriptor property = value == null ? null : TypeDescriptor.GetProperties(value).Find(name, true);
				if (property == null)
					throw Error("a property of the value");
				value = property.GetValue(value);
			}
			return value;
		}

		private object ParsePrimary()
		{
			// Saved before Next, which clears tokenValue.
			object value = tokenValue;
			switch (token)
			{
				case Token.Number:
				case Token.String:
					Next();
					return value;
				case Token.True:
					Next();
					return true;
				case Token.False:
					Next();
					return false;
				case Token.Null:
					Next();
					return null;
				case Token.OpeningRoundBracket:
					Next();
					value = ParseOr();
					Expect(Token.ClosingRoundBracket, ")");
					return value;
				case Token.Identifier:
					string name = (string)value;
					Next();
					if (token != Token.OpeningRoundBracket)
						return site != null ? site.GetObject(name) : null;
					Next();
					ArrayList arguments = new ArrayList();
					if (token != Token.ClosingRoundBracket)
					{
						// Each argument is a full expression, and all of them are evaluated before
						// the function is looked up.
						arguments.Add(ParseOr());
						while (token == Token.Comma)
						{
							Next();
							arguments.Add(ParseOr());
						}
					}
					Expect(Token.ClosingRoundBracket, ")");
					IFunction function = site != null ? site.GetFunction(name) : null;
					if (function == null)
						throw Error("a known function instead of " + name);
					// The function receives the name as written, together with the evaluated
					// arguments.
					return function.Evaluate(name, arguments.ToArray());
			}
			throw Error("an operand");
		}

		private void Expect(Token expected, string text)
		{
			if (token != expected)
				throw Error(text);
			Next();
		}

		private static string ToText(object value)
		{
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		private static double ToNumber(object value)
		{
			if (value == null)
				return 0;
			// Texts are read in the current culture, unlike number literals, so under a culture
			// with a decimal comma '1,5' is 1.5.
			if (value is string)
				return double.Parse((string)value, NumberStyles.Float, CultureInfo.CurrentCulture);
			return Convert.ToDouble(value, CultureInfo.InvariantCulture);
		}

		private static bool ToBoolean(object value)
		{
			// Null is false; other values use Convert.ToBoolean, so numbers are true when non-zero
			// and a text must read True or False.
			return value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
		}

		private static int Compare(object left, object right)
		{
			if (left == null || right == null)
				return left == null ? (right == null ? 0 : -1) : 1;
			if (left is string || right is string)
				return string.Compare(ToText(left), ToText(right), StringComparison.CurrentCulture);
			if (left is IConvertible && right is IConvertible && !(left is DateTime) && !(right is DateTime) && !(left is bool))
				return ToNumber(left).CompareTo(ToNumber(right));
			return Comparer.Default.Compare(left, right);
		}

		#endregion
	}
}
