/*
 * Checks the library's elementary functions against reference values. Each case builds a function
 * object from Real arguments, reads its Y and passes it to Near. Special results and domain edges
 * are checked instead by comparing Y.Sign with the sign constants. Near is internal and static so
 * that RealTests reuses it for plain arithmetic.
 */
using Obvifen;
using Xunit;

namespace SolnoTia.Tests
{
    public class FunctionTests
    {
        // Passes when y has the sign of expected and agrees with it to 30 significant digits.
        internal static void Near(string expected, Real y)
        {
            Real e = new Real(expected);
            Real d = new Real();
            // Relative error |(y - e) / e| is written into d; expected must be non-zero because it
            // is the divisor.
            Real.Abs(d, (y - e) / e);
            // The sign test fails a result of the wrong sign, or one flagged as a special value,
            // regardless of how d compares.
            Assert.True(y.Sign == e.Sign && d < new Real("1E-30"), expected + " <> " + Real.RealToScientificRound(y));
        }

        /// <summary>
        /// The reference values below (sin 0.5 = 0.4794…) show this is 0.5.
        /// </summary>
        static readonly Real half = Constants.realFiveOverTen;

        [Fact]
        public void Power()
        {
            Near("1024", new Power(Constants.realTwo, Constants.realTen).Y);
            // An exponent of 0.5 gives the square root, so 2^0.5 = √2.
            Near("1.4142135623730950488016887242096980786", new Power(Constants.realTwo, half).Y);
            // A negative exponent via unary minus: 10^-3 = 0.001.
            Near("0.001", new Power(Constants.realTen, -Constants.realThree).Y);
        }

        [Fact]
        public void Logarithms()
        {
            Near("2.3025850929940456840179914546843642076", new Ln(Constants.realTen).Y);
            // ln 0.5 is negative, which also exercises Near's sign check.
            Near("-0.69314718055994530941723212145817656807", new Ln(half).Y);
            Near("0.30102999566398119521373889472449302677", new Log10(Constants.realTwo).Y);
        }

        [Fact]
        public void Trigonometric()
        {
            Near("0.47942553860420300027328793521557138808", new Sin(half).Y);
            Near("0.87758256189037271611628158260382965199", new Cos(half).Y);
            Near("0.5463024898437905132551794657802853833", new Tan(half).Y);
            Near("1.8304877217124519192680194389688166238", new Ctg(half).Y);
            Near("1.1394939273245491223133277682049499284", new Sec(half).Y);
            Near("2.085829642933488185772501675459290302", new Csc(half).Y);
        }

        [Fact]
        public void InverseTrigonometric()
        {
            Near("0.52359877559829887307710723054658381403", new Asin(half).Y);
            Near("1.0471975511965977461542144610931676281", new Acos(half).Y);
            Near("0.46364760900080611621425623146121440203", new Atan(half).Y);
            Near("1.1071487177940905030170654601785370401", new Actg(half).Y);
            // asec 2 = acos(1/2) = π/3 and acsc 2 = asin(1/2) = π/6, matching the Acos and Asin
            // cases above.
            Near("1.0471975511965977461542144610931676281", new Asec(Constants.realTwo).Y);
            Near("0.52359877559829887307710723054658381403", new Acsc(Constants.realTwo).Y);
        }

        [Fact]
        public void Hyperbolic()
        {
            Near("0.52109530549374736162242562641149155911", new Sinh(half).Y);
            Near("1.1276259652063807852262251614026720125", new Cosh(half).Y);
            Near("0.46211715726000975850231848364367254873", new Tanh(half).Y);
            Near("2.1639534137386528487700040102180231171", new Ctgh(half).Y);
            Near("0.88681888397007390865889779778340856253", new Sech(half).Y);
            Near("1.9190347513349437194922028787270061596", new Csch(half).Y);
        }

        [Fact]
        public void InverseHyperbolic()
        {
            Near("0.48121182505960344749775891342436842314", new Asinh(half).Y);
            Near("1.316957896924816708625046347307968444", new Acosh(Constants.realTwo).Y);
            Near("0.54930614433405484569762261846126285232", new Atanh(half).Y);
            // Atanh is odd, so atanh(-0.3) = -atanh(0.3).
            Near("-0.30951960420311171547406734906106943758", new Atanh(new Real("-0.3")).Y);
        }

        [Fact]
        public void SpecialResults()
        {
            // Division by zero is reported through Sign rather than by throwing; 0/0 gives
            // uncertainty.
            Assert.Equal(Constants.signInfinity, (Constants.realOne / Constants.realZero).Sign);
            Assert.Equal(Constants.signUncertainty, (Constants.realZero / Constants.realZero).Sign);
            Assert.Equal(Constants.signUncertainty, new Power(Constants.realZero, Constants.realZero).Y.Sign);
            Assert.Equal(Constants.signNaN, new Ln(Constants.realMinusOne).Y.Sign);
            Assert.Equal(Constants.signInfinity, new Csch(Constants.realZero).Y.Sign);
            // A huge argument yields uncertainty instead of a numeric sine.
            Assert.Equal(Constants.signUncertainty, new Sin(new Real("1E36")).Y.Sign);
        }

        [Fact]
        public void DomainEdges()
        {
            // A NaN input is built by setting Sign on a default Real.
            Real nan = new Real();
            nan.Sign = Constants.signNaN;
            Assert.Equal(Constants.signNaN, new Asin(new Real("1.5")).Y.Sign);
            Assert.Equal(Constants.signNaN, new Acosh(half).Y.Sign);
            // Both endpoints ±1 report infinity; beyond them the result is NaN.
            Assert.Equal(Constants.signInfinity, new Atanh(Constants.realOne).Y.Sign);
            Assert.Equal(Constants.signInfinity, new Atanh(Constants.realMinusOne).Y.Sign);
            Assert.Equal(Constants.signNaN, new Atanh(new Real("1.5")).Y.Sign);
            // NaN input propagates, and atanh 0 is exactly zero.
            Assert.Equal(Constants.signNaN, new Atanh(nan).Y.Sign);
            Assert.Equal(Constants.signZero, new Atanh(Constants.realZero).Y.Sign);
        }

        [Fact]
        public void NegativeBasePower()
        {
            // 1/3 is a rounded quotient, yet the negative base still gives the real cube root -2,
            // while an exponent of 0.5 on -4 gives NaN.
            Near("-2", new Power(-Constants.realEight, Constants.realOne / Constants.realThree).Y);
            Assert.Equal(Constants.signNaN, new Power(new Real("-4"), half).Y.Sign);
            // For integer exponents the sign follows parity: (-2)^3 = -8, (-2)^-2 = 0.25, (-2)^-3
            // = -0.125.
            Near("-8", new Power(-Constants.realTwo, Constants.realThree).Y);
            Near("0.25", new Power(-Constants.realTwo, -Constants.realTwo).Y);
            Near("-0.125", new Power(-Constants.realTwo, -Constants.realThree).Y);
        }
    }
}
