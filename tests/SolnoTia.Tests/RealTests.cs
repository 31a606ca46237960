/*
 * Checks Real parsing, the three text formats and the round trip through the internal format. It
 * also covers the normalisation of zero and leading zeros, arithmetic and comparison operators,
 * and how Floor and % round toward negative infinity.
 */
using Obvifen;
using Xunit;

namespace SolnoTia.Tests
{
    public class RealTests
    {
        [Fact]
        public void ParsesAndFormats()
        {
            Real a = new Real("-123.456E-2");
            // Scientific form has an explicit sign and 36 significant digits; -123.456E-2 =
            // -1.23456E0.
            Assert.Equal("-1.23456000000000000000000000000000000E0", Real.RealToScientificRound(a));
            // Plain form is a zero-padded integer mantissa and exponent: 1234560000 × 10^-9 =
            // 1.23456.
            Assert.Equal("-000000000000000000000000000000000001234560000E-9", Real.RealToString(a));
            // A 50-digit input gives exponent 49; the 36th digit 6 is followed by 7, so it rounds
            // up to 7.
            Assert.Equal("+1.23456789012345678901234567890123457E49", Real.RealToScientificRound(new Real("12345678901234567890123456789012345678901234567890")));
            Real b = new Real();
            // Parsing the tagged internal form into b reproduces the sign, digit and exponent
            // fields of a.
            Real.RealFromString(b, Real.RealToStringInternal(a));
            Assert.Equal("<R<S-1S><B000000000000000000000000000000000001234560000B><E-9E>R>", Real.RealToStringInternal(b));
        }

        [Fact]
        public void ParsesEveryWayOfWritingZero()
        {
            foreach (string s in new[] { "0.0", "00", "0.000", "-0.0", "0E5" })
            {
                Real z = new Real(s);
                // "-0.0" also gives signZero, so zero carries no sign.
                Assert.True(z.Sign == Constants.signZero && z == Constants.realZero, s);
            }
            Assert.Equal("+5.00000000000000000000000000000000000E-2", Real.RealToScientificRound(new Real("0.05")));
            Assert.True(new Real("007") == Constants.realSeven);
        }

        [Fact]
        public void Arithmetic()
        {
            FunctionTests.Near("3.75", new Real("1.5") + new Real("2.25"));
            FunctionTests.Near("-2", new Real("1") - new Real("3"));
            FunctionTests.Near("-6", new Real("1.5") * new Real("-4"));
            // This uses == rather than Near, so the product must match exactly, not only to 30
            // digits.
            Assert.True(new Real("111111111222222222333333333444444444555555555") * new Real("900000000800000000") == new Real("100000000188888889077777777966666666855555555E18"));
            FunctionTests.Near("0.333333333333333333333333333333333333333", Constants.realOne / Constants.realThree);
            FunctionTests.Near("1", new Real("10") % Constants.realThree);
            Assert.True(new Real("-2.5") < new Real("-2") && new Real("2") > new Real("1.99") && new Real("2") >= new Real("2.0"));
            Real f = new Real();
            Real.Factorial(f, new Real(30));
            FunctionTests.Near("265252859812191058636308480000000", f);
        }

        [Fact]
        public void FloorAndRemainderRoundDown()
        {
            FunctionTests.Near("-2", Real.Floor(new Real("-2")));
            FunctionTests.Near("-1", Real.Floor(new Real("-0.5")));
            FunctionTests.Near("-3", Real.Floor(new Real("-2.5")));
            FunctionTests.Near("2", Real.Floor(new Real("2.5")));
            // % takes the sign of the divisor: -10 = -4·3 + 2, and -1 = -1·3 + 2.
            FunctionTests.Near("2", new Real("-10") % Constants.realThree);
            FunctionTests.Near("1.5", new Real("7.5") % Constants.realTwo);
            FunctionTests.Near("2", new Real("-1") % Constants.realThree);
            // A zero result is compared with == because Near divides by the expected value.
            Assert.True(new Real("-4") % Constants.realTwo == Constants.realZero);
        }
    }
}
