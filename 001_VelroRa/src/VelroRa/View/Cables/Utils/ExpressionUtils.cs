/*
 * Reports whether a value can be read as a number. Numeric primitives and Boolean count directly,
 * and other values are tried through Double.Parse of their text.
 */
using System;

namespace VelroRa.View.Cables.Utils {
    internal class ExpressionUtils {
        public static bool IsNumeric(object Expression) {
            if (Expression == null || Expression is DateTime)
                return false;

            if (Expression is Int16 || Expression is Int32 || Expression is Int64 || Expression is Decimal ||
                Expression is Single || Expression is Double || Expression is Boolean)
                return true;
            // A parse failure lands in the catch and yields false, e.g. "abc" is not numeric while
            // "12" is.
            try {
                if (Expression is string)
                    Double.Parse(Expression as string);
                else
                    Double.Parse(Expression.ToString());
                return true;
            } catch { } // just dismiss errors but return false

            return false;

        }
    }
}
