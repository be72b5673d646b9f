// Stand-in for ScottGarland.BigInteger (a C# big-integer class): a reference type that hands every
// operation on to System.Numerics.BigInteger. Values are not changed in place: each operator gives
// a new instance.
namespace ScottGarland
{
    public class BigInteger
    {
        readonly System.Numerics.BigInteger value;

        public BigInteger()
        {
            value = System.Numerics.BigInteger.Zero;
        }

        public BigInteger(long number)
        {
            value = number;
        }

        /// <summary>A decimal number, with an optional leading minus sign.</summary>
        public BigInteger(string digits)
        {
            value = System.Numerics.BigInteger.Parse(digits, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture);
        }

        BigInteger(System.Numerics.BigInteger number)
        {
            value = number;
        }

        public override string ToString()
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public override bool Equals(object obj)
        {
            BigInteger other = obj as BigInteger;
            return !ReferenceEquals(other, null) && value == other.value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public static implicit operator BigInteger(int number) { return new BigInteger(number); }
        public static implicit operator BigInteger(uint number) { return new BigInteger(number); }
        public static implicit operator BigInteger(long number) { return new BigInteger(number); }

        public static BigInteger operator +(BigInteger a, BigInteger b) { return new BigInteger(a.value + b.value); }
        public static BigInteger operator -(BigInteger a, BigInteger b) { return new BigInteger(a.value - b.value); }
        public static BigInteger operator *(BigInteger a, BigInteger b) { return new BigInteger(a.value * b.value); }
        public static BigInteger operator /(BigInteger a, BigInteger b) { return new BigInteger(a.value / b.value); }
        public static BigInteger operator -(BigInteger a) { return new BigInteger(-a.value); }

        public static bool operator ==(BigInteger a, BigInteger b)
        {
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return ReferenceEquals(a, b);
            return a.value == b.value;
        }

        public static bool operator !=(BigInteger a, BigInteger b) { return !(a == b); }
        public static bool operator <(BigInteger a, BigInteger b) { return a.value < b.value; }
        public static bool operator >(BigInteger a, BigInteger b) { return a.value > b.value; }
        public static bool operator <=(BigInteger a, BigInteger b) { return a.value <= b.value; }
        public static bool operator >=(BigInteger a, BigInteger b) { return a.value >= b.value; }
    }
}
