// Stand-in for Boo.Lang.Runtime.RuntimeServices: the late-bound equality, truth, unboxing, coercion, comparison and string concatenation that compiled UnityScript calls.
using System;

namespace Boo.Lang.Runtime
{
    /// <summary>
    /// Numbers of any numeric type are compared by value, through double when either side is float
    /// or double and through decimal otherwise, so equality and ordering work across types. Truth
    /// follows script rules, so null, false, an empty string and zero are false. Enums count as
    /// non-numbers, and the string additions turn a null side into an empty string.
    /// </summary>
    public static class RuntimeServices
    {
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs == rhs) return true;
            if (lhs == null || rhs == null) return false;
            if (IsNumber(lhs) && IsNumber(rhs)) return CompareNumbers(lhs, rhs) == 0;
            return lhs.Equals(rhs);
        }

        public static bool ToBool(object value)
        {
            if (value == null) return false;
            if (value is bool) return (bool)value;
            if (value is string) return ((string)value).Length != 0;
            if (IsNumber(value)) return Convert.ToDouble(value) != 0.0;
            return true;
        }

        public static int UnboxInt32(object value)
        {
            if (value is int) return (int)value;
            if (value == null) throw new NullReferenceException("Cannot unbox null to int.");
            if (IsNumber(value) || value is bool || value is char) return ((IConvertible)value).ToInt32(null);
            throw new InvalidCastException("Cannot unbox " + value.GetType() + " to int.");
        }

        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (IsNumber(value) && IsNumericType(toType)) return Convert.ChangeType(value, toType);
            throw new InvalidCastException("Cannot coerce " + value.GetType() + " to " + toType + ".");
        }

        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
        {
            if (operatorName == "op_Equality") return EqualityOperator(lhs, rhs);
            if (!IsNumber(lhs) || !IsNumber(rhs))
                throw new InvalidOperationException(operatorName + " is not defined for " + TypeName(lhs) + " and " + TypeName(rhs) + ".");
            int c = CompareNumbers(lhs, rhs);
            switch (operatorName)
            {
                case "op_LessThan": return c < 0;
                case "op_LessThanOrEqual": return c <= 0;
                case "op_GreaterThan": return c > 0;
                case "op_GreaterThanOrEqual": return c >= 0;
            }
            throw new MissingMethodException("Operator " + operatorName + " is not supported.");
        }

        public static string op_Addition(string lhs, string rhs)
        {
            return string.Concat(lhs, rhs);
        }

        public static string op_Addition(string lhs, object rhs)
        {
            return string.Concat(lhs, rhs == null ? "" : rhs.ToString());
        }

        public static string op_Addition(object lhs, string rhs)
        {
            return string.Concat(lhs == null ? "" : lhs.ToString(), rhs);
        }

        private static bool IsNumber(object value)
        {
            return value != null && IsNumericType(value.GetType());
        }

        private static bool IsNumericType(Type type)
        {
            if (type.IsEnum) return false;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
            }
            return false;
        }

        private static int CompareNumbers(object lhs, object rhs)
        {
            if (IsFloating(lhs) || IsFloating(rhs)) return Convert.ToDouble(lhs).CompareTo(Convert.ToDouble(rhs));
            return Convert.ToDecimal(lhs).CompareTo(Convert.ToDecimal(rhs));
        }

        private static bool IsFloating(object value)
        {
            return value is float || value is double;
        }

        private static string TypeName(object value)
        {
            return value == null ? "null" : value.GetType().ToString();
        }
    }
}
