/*
 * Computes powers, natural and decimal logarithms, and trigonometric and inverse trigonometric
 * functions on the multi-word Real type. Where no finite answer exists, they return special Sign
 * states: NaN, Infinity or Uncertainty. Most functions come as a pair: a *Dec class whose
 * constructor does the whole calculation and leaves the result in its public Y field, and a thin
 * wrapper that stores the argument, the result and a string form from Real.RealToStringInternal.
 * The Dec classes call each other: PowerDec uses Log10Dec and LnDec, LnDec hands large arguments
 * to Log10Dec, the tangent family divides SinDec and CosDec results, and AsinDec and AtanDec take
 * square roots through PowerDec. Results come from reducing the argument to a small range and then
 * summing a series until a term falls within a tolerance constant.
 */
using System;
using Obvifen;


namespace SolnoTia
{
    #region Power calculations
    /// <summary>
    /// Wrapper around PowerDec that exposes the same fields plus StrPower, the result rendered as a
    /// string.
    /// </summary>
    public class Power
    {
        public string StrPower;
        public Real DecBase = new Real();
        public Real DecExponent = new Real();
        public Real IntegerExponent = new Real();
        public Real RemainderExponent = new Real();
        public Real Y = new Real();

        /// <summary>
        /// Runs PowerDec once and assigns its Real objects to these fields directly, so they are
        /// the same instances as the PowerDec's. The Real objects created by the field initializers
        /// are replaced.
        /// </summary>
        public Power(Real b, Real e)
        {
            PowerDec pDec = new PowerDec(b, e);
            DecBase = pDec.DecBase;
            DecExponent = pDec.DecExponent;
            IntegerExponent = pDec.IntegerExponent;
            RemainderExponent = pDec.RemainderExponent;
            Y = pDec.Y;
            StrPower = Real.RealToStringInternal(pDec.Y);
        }

        /// <summary>
        /// Convenience entry that returns only the string form of b raised to e.
        /// </summary>
        public static string PowS(Real b, Real e)
        {
            Power p = new Power(b, e);
            return p.StrPower;
        }

    }

    /// <summary>
    /// Computes b raised to e in its constructor and leaves the answer in Y. Special cases are
    /// tested in a fixed order and the first match returns, so reordering them changes results. For
    /// example, e == 1 is tested before the zero-base cases, so 0^1 returns 0 by taking b itself.
    /// </summary>
    public class PowerDec
    {

        /// <summary>
        /// DecBase and DecExponent record the two inputs as given.
        /// </summary>
        public Real DecBase = new Real();
        public Real DecExponent = new Real();
        /// <summary>
        /// IntegerExponent and RemainderExponent split e into its integer part and the rest; e =
        /// 2.75 gives 2 and 0.75. They are filled before any case is tested, and the calculation
        /// below never reads them again; they are only exposed to callers.
        /// </summary>
        public Real IntegerExponent = new Real();
        public Real RemainderExponent = new Real();
        /// <summary>
        /// Result; it stays a default Real until one of the branches below writes it.
        /// </summary>
        public Real Y = new Real();
        public PowerDec(Real b, Real e)
        {
            Real.RealFromReal(DecBase, b);
            Real.RealFromReal(DecExponent, e);
            Real.IntegerPart(IntegerExponent, e);
            Real.RealFromReal(RemainderExponent, e - IntegerExponent);
            // NaN in either input takes precedence over every other rule.
            if (b.Sign == Constants.signNaN || e.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            // x^1 returns the base unchanged, including a zero or negative base.
            if (e == Constants.realOne)
            {
                Real.RealFromReal(Y, b);
                return;
            }
            // 1^e is 1 for any exponent that gets this far, including an infinite-signed exponent,
            // because this test comes before the Uncertainty check below.
            if (b == Constants.realOne)
            {
                Real.RealFromReal(Y, b);
                return;
            }
            // Any non-zero base to the zero power gives one. A zero base falls through to the next
            // three cases, which split on the sign of e.
            if (e == Constants.realZero && b != Constants.realZero)
            {
                Real.RealFromReal(Y, Constants.realOne);
                return;
            }
            // 0 raised to a negative power is reported as Infinity by setting only the Sign.
            if (b == Constants.realZero && e < Constants.realZero)
            {
                Y.Sign = Constants.signInfinity;
                return;
            }
            // 0^0 is indeterminate and is flagged as Uncertainty.
            if (b == Constants.realZero && e == Constants.realZero)
            {
                Y.Sign = Constants.signUncertainty;
                return;
            }
            if (b == Constants.realZero && e > Constants.realZero)
            {
                Real.RealFromReal(Y, Constants.realZero);
                return;
            }
            // Uncertain inputs and infinite exponents give Uncertainty.
            if (b.Sign == Constants.signUncertainty || e.Sign == Constants.signUncertainty || e.Sign == Constants.signInfinity)
            {
                Y.Sign = Constants.signUncertainty;
                return;
            }
            // Negative base: a real result is produced only when e is, within tolerance, an
            // integer or the reciprocal of an odd integer. Each case reduces to (-b)^e, which has
            // a positive base, and then fixes the sign. Every path in this block returns, so the
            // code after it sees only b > 0.
            if (b < Constants.realZero)
            {
                // Fractional exponent between -1 and 1 (zero was handled above): checks whether
                // 1/e is an odd integer. With b = -8 and e = 1/3: 1/e = 3, 3 % 2 = 1, distance 0,
                // so Y = -(8^(1/3)) = -2. For e = 0.5: 1/e = 2, remainder 0, distance 1, so unless
                // realTunePower1 exceeds that the result is NaN.
                if ((e > Constants.realZero && e < Constants.realOne) || (e < Constants.realZero && e > -Constants.realOne))
                {
                    Real reciprocalModTwo = new Real();
                    Real distanceFromOdd = new Real();

                    Real.Abs(reciprocalModTwo, (Constants.realOne / e) % Constants.realTwo);
                    Real.Abs(distanceFromOdd, reciprocalModTwo - Constants.realOne);

                    if (distanceFromOdd < Constants.realTunePower1)
                    {
                        // Goes through the Power wrapper, which also builds a string; only its Y
                        // is used.
                        Power pb1 = new Power(-b, e);
                        Real.RealFromReal(Y, -pb1.Y);
                        return;
                    }
                    Y.Sign = Constants.signNaN;
                    return;
                }
                // Exponent of magnitude at least one. If |e % 2| is near 1, e is an odd integer
                // and the result is negated; if it is near 0, e is even and the result stays
                // positive. For b = -2: e = 3 gives -(2^3) = -8, e = 2 gives 4, and e = 2.5 leaves
                // remainder 0.5, which matches neither, so the result is NaN.
                if (e >= Constants.realOne || e <= -Constants.realOne)
                {
                    Real distanceFromOdd = new Real();
                    Real exponentModTwo = new Real();

                    Real.Abs(exponentModTwo, e % Constants.realTwo);
                    Real.Abs(distanceFromOdd, exponentModTwo - Constants.realOne);
                    if (distanceFromOdd < Constants.realTunePower2)
                    {
                        PowerDec pb2 = new PowerDec(-b, e);
                        Real.RealFromReal(Y, -pb2.Y);
                        return;
                    }
                    if (exponentModTwo < Constants.realTunePower2)
                    {
                        PowerDec pb2 = new PowerDec(-b, e);
                        Real.RealFromReal(Y, pb2.Y);
                        return;
                    }
                    Y.Sign = Constants.signNaN;
                    return;
                }
            }
            // From here on, b > 0 and b != 1. A base below one with a negative exponent is turned
            // into (1/b)^(-e), so 0.5^-3 becomes 2^3 = 8.
            if (b < Constants.realOne && e < Constants.realZero)
            {
                PowerDec pb3 = new PowerDec((Constants.realOne / b), -e);
                Real.RealFromReal(Y, pb3.Y);
                return;
            }
            // Base below one with a positive exponent is computed as 1/((1/b)^e), so 0.25^0.5
            // becomes 1/(4^0.5) = 0.5. Because 1/b > 1, both recursive calls in these two cases
            // land in a branch with b > 1.
            if (b < Constants.realOne && e > Constants.realZero)
            {
                PowerDec pb4 = new PowerDec(Constants.realOne / b, e);
                Real.RealFromReal(Y, Constants.realOne / pb4.Y);
                return;
            }
            // Base above one with a negative exponent gives 1/(b^(-e)), for example 2^-3 = 1/8.
            // After this only b > 1 with e > 0 and e != 1 remains.
            if (b > Constants.realOne && e < Constants.realZero)
            {
                PowerDec pb5 = new PowerDec(b, -e);
                Real.RealFromReal(Y, Constants.realOne / pb5.Y);
                return;
            }
            // Large exponent: works with t = e * log10(b), split into integer k and fraction f, so
            // that b^e = 10^k * 10^f. For b = 2, e = 10: t = 3.0103, k = 3, f = 0.0103, 10^f is
            // about 1.024, and the result is about 1024.
            if (e > Constants.realOne)
            {
                Real fractionalPart;
                Log10Dec b1 = new Log10Dec(b);
                Real tenExponent = new Real(e * b1.Y);
                Real integerPart = new Real();

                Real.IntegerPart(integerPart, tenExponent);
                fractionalPart = tenExponent - integerPart;
                // f lies in [0, 1), so this recursion ends in the zero-exponent case or in the
                // fractional-exponent branch below.
                PowerDec pb6 = new PowerDec(Constants.realTen, fractionalPart); // partial power

                // 10^k is built without k separate multiplications. k is split into a multiple of
                // ulBaseE, which is written straight into the Exponent field of a Real of value
                // one, and a remainder, which is applied by multiplying by ten that many times.
                Real base10Exp = new Real(Constants.ulBaseE);
                Real blocks = new Real(integerPart / base10Exp);
                Real blockExponent = new Real();
                Real.IntegerPart(blockExponent, blocks);
                Real.Multiply(blockExponent, blockExponent, base10Exp);
                Real remainingExponent = new Real(integerPart - blockExponent);
                Real powerOf10Int = new Real(Constants.ulong1); // power of 10 Integer
                Real.AlignRight(blockExponent);
                // After AlignRight, the block exponent must fit in the last body word alone. A
                // non-zero Exponent or a non-zero next word is treated as too large, and the
                // result is reported as Infinity.
                if (blockExponent.Exponent != 0 || blockExponent.Body[Constants.nBody - 2] != Constants.ulong0)
                {// parameter too large
                    Y.Sign = Constants.signInfinity;
                    return;
                }
                // The cast keeps only that last word, which the test above has made the whole
                // value.
                powerOf10Int.Exponent = (Int32)blockExponent.Body[Constants.nBody - 1];
                // Runs fewer than ulBaseE times, because a non-negative k minus its whole blocks
                // is below ulBaseE; k is non-negative here since b > 1 and e > 1.
                for (; remainingExponent > Constants.realZero; remainingExponent--)
                {
                    Real.Multiply(powerOf10Int, powerOf10Int, Constants.realTen);
                }
                Real.RealFromReal(Y, powerOf10Int * pb6.Y);
                return;
            }
            // Fractional exponent with b > 1. A base whose aligned Exponent exceeds 20 in
            // magnitude is split into mantissa and exponent first; any other base goes straight to
            // the exp(e * ln b) series.
            if (e > Constants.realZero && e < Constants.realOne)
            {
                Real baseAligned = new Real(b);
                Real.AlignRight(baseAligned);
                Int32 exponentOfBase = baseAligned.Exponent;
                // Treating Exponent as a power of ten, b = m * 10^E gives b^e = m^e * 10^(E*e).
                // E*e is split into integer and fractional parts, and each is raised as a separate
                // power of ten.
                if (Math.Abs(exponentOfBase) > 20)
                {
                    Real exponentMultiply = new Real(exponentOfBase);
                    Real.Multiply(exponentMultiply, exponentMultiply, e);
                    Real integerExponentMultiply = new Real();
                    Real.IntegerPart(integerExponentMultiply, exponentMultiply);
                    Real restExponentMultiply = new Real();
                    Real.Subtract(restExponentMultiply, exponentMultiply, integerExponentMultiply);

                    Real mantissa = new Real();
                    Real.RealFromReal(mantissa, baseAligned);
                    // Zeroing the Exponent leaves only the mantissa m.
                    mantissa.Exponent = 0;

                    PowerDec pb7 = new PowerDec(mantissa, e);
                    Real mantissaPower = new Real();
                    Real.RealFromReal(mantissaPower, pb7.Y);

                    PowerDec pb8 = new PowerDec(Constants.realTen, integerExponentMultiply);
                    Real tenPowIntegerPart = new Real();
                    Real.RealFromReal(tenPowIntegerPart, pb8.Y);

                    PowerDec pb9 = new PowerDec(Constants.realTen, restExponentMultiply);
                    Real tenPowRestPart = new Real();
                    Real.RealFromReal(tenPowRestPart, pb9.Y);

                    Real.Multiply(mantissaPower, mantissaPower, tenPowIntegerPart);
                    Real.Multiply(mantissaPower, mantissaPower, tenPowRestPart);
                    // Y now refers to mantissaPower itself, replacing the field's initial Real.
                    Y = mantissaPower;
                    return;
                }
                // Series for exp(x) with x = e * ln(b): each term is the previous one times x / n,
                // so term n is x^n / n!, summed until a term falls within RealPracticalZero of
                // zero. For b = 4 and e = 0.5, x is about 0.693 and the sum approaches 2.
                LnDec b2 = new LnDec(b);
                Real sum = new Real(Constants.realOne);
                Real exponentTimesLn = new Real(e * b2.Y);
                Real term = new Real(Constants.realOne);
                ulong termIndex = 1;
                // term starts at one, so the loop always runs at least once.
                while ((term < -Constants.RealPracticalZero) || (term > Constants.RealPracticalZero))
                {
                    Real.Multiply(term, term, exponentTimesLn / termIndex);
                    Real.Add(sum, sum, term);
                    termIndex++;
                }
                Y = sum;
                if (Y.Body[Constants.nBody - 1] < Constants.ulongE3) // test for distribution of digits
                    Y.Body[Constants.nBody - 1] = Constants.ulong0;
                return;
            }
        }
        
        /// <summary>
        /// Returns PowerDec's Y without the string form that Power adds.
        /// </summary>
        public static Real Pow(Real b, Real e)
        {
            PowerDec p = new PowerDec(b, e);
            return p.Y;
        }
    }
    #endregion

    #region Log calculations

    /// <summary>
    /// Wrapper over LnDec that keeps the argument, the result and its string form.
    /// </summary>
    public class Ln
    {
        public Real X = new Real();
        public string YS;
        public Real Y = new Real();

        public Ln(Real x)
        {
            Real.RealFromReal(X, x);
            LnDec lDec = new LnDec(x);
            Real.RealFromReal(Y, lDec.Y);
            YS = Real.RealToStringInternal(lDec.Y);
        }
    }
    /// <summary>
    /// Natural logarithm, computed in the constructor into Y. Arguments up to ten are reduced to
    /// [1, e), and the remainder is taken from a series centred on 2. Arguments above ten go
    /// through Log10Dec instead.
    /// </summary>
    public class LnDec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public LnDec(Real x)
        {
            Real.RealFromReal(X, x);
            if (x.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            // Negative arguments give NaN; this comparison runs only after the NaN check.
            if (x < Constants.realZero)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            // Zero and infinite arguments both give an Infinity Sign; no sign is set to tell ln 0
            // from ln of infinity.
            if (x.Sign == Constants.signZero || x.Sign == Constants.signInfinity)
            {
                Y.Sign = Constants.signInfinity;
                return;
            }            
            if (x.Sign == Constants.signUncertainty)
            {
                Y.Sign = Constants.signUncertainty;
                return;
            }
            if (x == Constants.realOne)
            {
                Real.RealFromReal(Y, Constants.realZero);
                return;
            }
            // For 0 < x < 1, ln x = -ln(1/x), so the code below only sees x > 1.
            if (x < Constants.realOne)
            {
                LnDec lDec = new LnDec(Constants.realOne / x);
                 Y = -lDec.Y;
                return;
            }
            // For x > 10, ln x = log10(x) * ln 10. Log10Dec does not call back into LnDec, so this
            // step does not recurse.
            if (x > Constants.realTen)
            {
                Log10Dec l10Dec = new Log10Dec(x);
                Real.RealFromReal(Y, l10Dec.Y * Constants.realLn10);
                return;
            }
            // For 1 < x <= 10, divides by e until the value is below e and counts the divisions,
            // so x = e^k * p with p in [1, e). For x = 5, one division gives p of about 1.839 and
            // k = 1.
            Real prepareX = new Real(x);
            Real realPowerOfE = new Real(Constants.realZero);
            while (prepareX >= Constants.realNumE)
            {
                Real.Divide(prepareX, prepareX, Constants.realNumE);
                realPowerOfE++;
            }
            // An exact power of e ends here with ln x = k.
            if (prepareX == Constants.realOne)
            {
                Real.RealFromReal(Y, realPowerOfE);
                return;
            }
            // Series ln p = ln 2 + ln(1 + u) with u = (p - 2) / 2, summing (-1)^(n+1) u^n / n.
            // Keeping p in [1, e) holds u between -0.5 and about 0.36, so the terms shrink. For p
            // = 1.839, u is about -0.08 and the sum about 0.609, giving ln 5 of about 1.609.
            Real sum = new Real(Constants.realLn2);
            // termSign starts at -1 because it is flipped before its first use, so the first term
            // is +u.
            Real termSign = new Real(Constants.realMinusOne);
            Real power = new Real(Constants.realOne);
            // term starts at one only so the loop is entered; the loop stops once a term is within
            // realPrecisionForLnLog of zero.
            Real term = new Real(Constants.realOne);
            ulong termIndex = 1;
            while (term < -Constants.realPrecisionForLnLog || term > Constants.realPrecisionForLnLog)
            {
                Real.ChangeSign(termSign);
                Real.Multiply(power, power, ((prepareX - Constants.realTwo) * Constants.realFiveOverTen));
                Real.RealFromReal(term, termSign * power / termIndex);
                Real.Add(sum, sum, term);
                termIndex++;
            }
            Real.RealFromReal(Y, realPowerOfE + sum);
        }
    }
    #endregion
    #region Log10 calculations

    /// <summary>
    /// Wrapper over Log10Dec; X is taken from Log10Dec's stored copy of the argument.
    /// </summary>
    public class Log10
    {
        public Real X = new Real();
        public Real Y = new Real();
        public string YS;

        public Log10(Real x)
        {
            Log10Dec l10Dec = new Log10Dec(x);
            Real.RealFromReal(X, l10Dec.X);
            Real.RealFromReal(Y, l10Dec.Y);
            YS = Real.RealToStringInternal(l10Dec.Y);
        }
    }
    /// <summary>
    /// Base-ten logarithm. It applies the same special cases as LnDec, then scales the argument
    /// into [1, 10) while counting powers of ten, and that count becomes the integer part of the
    /// result. The fraction comes from ln of the scaled value divided by ln 10.
    /// </summary>
    public class Log10Dec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public Log10Dec(Real x)
        {
            Real.RealFromReal(X, x);
            if (x.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            if (x < Constants.realZero)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            if (x.Sign == Constants.signZero || x.Sign == Constants.signInfinity)
            {
                Y.Sign = Constants.signInfinity;
                return;
            }            
            if (x.Sign == Constants.signUncertainty)
            {
                Y.Sign = Constants.signUncertainty;
                return;
            }
            if (x == Constants.realOne)
            {
                Real.RealFromReal(Y, Constants.realZero);
                return;
            }
            
            // For 0 < x < 1, log10 x = -log10(1/x).
            if (x < Constants.realOne)
            {
                Log10Dec l10Dec = new Log10Dec(Constants.realOne / x);
                Y = -l10Dec.Y;
                return;
            }

            Real preX = new Real(x);
            Int32 realPowerOfBase = 0;
            // Runs at most once: a positive Exponent is moved into the count and cleared, so each
            // Exponent unit counts as one power of ten.
            while (preX.Exponent > 0)
            {
                realPowerOfBase = preX.Exponent;
                preX.Exponent = 0;
            }
            // Takes off large steps by lowering Exponent by nBaseE and adding the same amount to
            // the count.
            while (preX >= Constants.realBase)
            {
                preX.Exponent -= Constants.nBaseE;
                realPowerOfBase += Constants.nBaseE;
            }
            // Finishes with single divisions by ten until preX < 10. For x = 50 this gives preX =
            // 5 and a count of 1.
            while (preX >= Constants.realTen)
            {
                Real.Divide(preX, preX, Constants.realTen);
                realPowerOfBase++;
            }
            Real exponent = new Real(realPowerOfBase);
            // Exact powers of ten stop here, with the count as the result.
            if (preX == Constants.realOne)
            {
                Y = exponent;
                return;
            }

            // Uses the same ln series as LnDec, after a further reduction into [1, e), but it
            // stops on RealPracticalZero instead of realPrecisionForLnLog.
            Real prepareX = new Real(preX);
            Real realPowerOfE = new Real(Constants.realZero);
            while (prepareX >= Constants.realNumE)
            {
                Real.Divide(prepareX, prepareX, Constants.realNumE);
                realPowerOfE++;
            }
            Real sum = new Real(Constants.realLn2);
            Real termSign = new Real(Constants.realMinusOne);
            Real power = new Real(Constants.realOne);
            Real term = new Real(Constants.realOne);
            ulong termIndex = 1;
            while (term < -Constants.RealPracticalZero || term > Constants.RealPracticalZero)
            {
                Real.ChangeSign(termSign);
                Real.Multiply(power, power, ((prepareX - Constants.realTwo) * Constants.realFiveOverTen));
                Real.RealFromReal(term, termSign * power / termIndex);
                Real.Add(sum, sum, term);
                termIndex++;
            }
            // log10 x = count + ln(preX) / ln 10; for x = 50, 1 + 1.609 / 2.303 is about 1.699.
            Real.RealFromReal(Y, exponent + (realPowerOfE + sum) / Constants.realLn10);
        }
    }

    #endregion
    #region Sin calculations

    /// <summary>
    /// Wrapper over SinDec that keeps the argument, the result and its string form.
    /// </summary>
    public class Sin
    {
        public Real X = new Real();
        public Real Y = new Real();
        public string YS;
        public Sin(Real x)
        {
            Real.RealFromReal(X, x);
            SinDec sinDec = new SinDec(x);
            Real.RealFromReal(Y, sinDec.Y);
            YS = Real.RealToStringInternal(sinDec.Y);
        }
    }

    /// <summary>
    /// Sine in the constructor. It uses odd symmetry for negative input and a cap on magnitude,
    /// reduces the argument with AlignByTwoPi, and snaps values near multiples of pi/2 to exact
    /// results before falling back to the Taylor series.
    /// </summary>
    public class SinDec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public SinDec(Real x)
        {
            Real.RealFromReal(X, x);
            if (x.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            // sin(-x) = -sin(x), so the rest of the method sees x >= 0.
            if (x < Constants.realZero)
            {
                SinDec sinDec = new SinDec(-x);
                Real.RealFromReal(Y,-sinDec.Y);
                return;
            }
            // Arguments above realTuneSinMax give Uncertainty instead of a value.
            if (x > Constants.realTuneSinMax)
            {
                Y.Sign = Constants.signUncertainty;
                return;
            }
            
            Real realX = new Real(x);
            Real.AlignByTwoPi(realX); // bring original realX input to double-Pi
            // The snap tests compare |realX| with 0, pi/2, pi and 3pi/2, while the series below
            // uses realX as aligned.
            Real absX = new Real(realX); Real.Abs(absX,absX);
            Real distanceFromPi = new Real(absX - Constants.realPi); // detect pi
            Real.Abs(distanceFromPi, distanceFromPi);
            Real distanceFromHalfPi = new Real(absX - Constants.realPiOverTwo); // detect Pi/2
            Real.Abs(distanceFromHalfPi, distanceFromHalfPi);
            Real distanceFromThreeHalfPi = new Real(absX - Constants.realThreePiOverTwo); // detect 1,5Pi
            Real.Abs(distanceFromThreeHalfPi, distanceFromThreeHalfPi);
            // Values within realTuneSinCos1 of 0 or pi are set to exactly 0 instead of summing the
            // series.
            if (absX < Constants.realTuneSinCos1 || distanceFromPi < Constants.realTuneSinCos1)
            {
                Real.RealFromReal(Y, Constants.realZero);
                return;
            }
            if (distanceFromHalfPi < Constants.realTuneSinCos1)
            {
                Real.RealFromReal(Y, Constants.realOne);
                return;
            }
            if (distanceFromThreeHalfPi < Constants.realTuneSinCos1)
            {
                Real.RealFromReal(Y, Constants.realMinusOne);
                return;
            }
            // Series sin x = x - x^3/3! + x^5/5! and so on. Each step negates the term and
            // multiplies it by x^2 / ((2n)(2n+1)), with aa and bb stepping 2,3 then 4,5. For x =
            // 0.5 the terms 0.5, -0.02083 and +0.00026 give about 0.4794.
            Real term = new Real(realX);
            Real sum = new Real(realX);
            Real xSquared = new Real(realX * realX);
            ulong aa = 0; // Denominators of sin series: (2n)(2n+1)
            ulong bb = 1;
            while (term < -Constants.RealPracticalZero || term > Constants.RealPracticalZero)
            {
                aa += 2;
                bb += 2;
                Real.ChangeSign(term);
                Real.Multiply(term, term, xSquared);
                Real.DivideRealByUlong(term, term, aa * bb);
                Real.Add(sum, sum, term);
            }
            Real.RealFromReal(Y, sum);
        }
    }
    #endregion
    #region Cos calculations

    /// <summary>
    /// Wrapper over CosDec that keeps the argument, the result and its string form.
    /// </summary>
    public class Cos
    {
        public Real X = new Real();
        public Real Y = new Real();
        public string YS;
        public Cos(Real x)
        {
            Real.RealFromReal(X, x);
            CosDec cosDec = new CosDec(x);
            Real.RealFromReal(Y, cosDec.Y);
            YS = Real.RealToStringInternal(cosDec.Y);
        }        
    }

    /// <summary>
    /// Cosine, built the same way as SinDec, but with cosine's snap values and series.
    /// </summary>
    public class CosDec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public CosDec(Real x)
        {
            Real.RealFromReal(X, x);            
            if (x.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            // cos(-x) = cos(x), so the sign is dropped and the result is not negated.
            if (x < Constants.realZero)
            {
                CosDec cosDec = new CosDec(-x);
                Real.RealFromReal(Y, cosDec.Y);
                return;
            }
            if (x > Constants.realTuneSinMax)
            {
                Y.Sign = Constants.signUncertainty;
                return;
            }

            Real realX = new Real(x);
            Real.AlignByTwoPi(realX);
            Real absX = new Real(realX); Real.Abs(absX, absX);
            Real distanceFromHalfPi = new Real(absX - Constants.realPiOverTwo); // detect Pi/2
            Real.Abs(distanceFromHalfPi, distanceFromHalfPi);
            Real distanceFromThreeHalfPi = new Real(absX - Constants.realThreePiOverTwo); // detect 1,5Pi
            Real.Abs(distanceFromThreeHalfPi, distanceFromThreeHalfPi);
            Real distanceFromPi = new Real(absX - Constants.realPi); // detect Pi
            Real.Abs(distanceFromPi, distanceFromPi);
            // Near 0 the result is exactly 1, near pi exactly -1, and near pi/2 or 3pi/2 exactly
            // 0.
            if (absX < Constants.realTuneSinCos1)
            {
                Real.RealFromReal(Y, Constants.realOne);
                return;
            }
            if (distanceFromPi < Constants.realTuneSinCos1)
            {
                Real.RealFromReal(Y, Constants.realMinusOne);
                return;
            }

            if (distanceFromHalfPi < Constants.realTuneSinCos1 || distanceFromThreeHalfPi < Constants.realTuneSinCos1)
            {
                Real.RealFromReal(Y, Constants.realZero);
                return;
            }

            // Series cos x = 1 - x^2/2! + x^4/4! and so on: aa and bb step 1,2 then 3,4, so the
            // divisors are 2, 12, 30. For x = 0.5 the terms 1, -0.125 and +0.0026 give about
            // 0.8776. The divisors are signed long and use DivideRealByLong, unlike SinDec's
            // ulong.
            Real term = new Real(Constants.realOne);
            Real sum = new Real(Constants.realOne);
            Real xSquared = new Real(realX * realX);
            long aa = -1; // Denominators of cos series: (2n-1)(2n)
            long bb = 0;
            while (term < -Constants.RealPracticalZero || term > Constants.RealPracticalZero)
            {
                aa += 2;
                bb += 2;
                Real.ChangeSign(term);
                Real.Multiply(term, term, xSquared);
                Real.DivideRealByLong(term, term, aa * bb);
                Real.Add(sum, sum, term);
            }
            Real.RealFromReal(Y, sum);
        }
    }
    #endregion
    #region Tan calculations

    /// <summary>
    /// Wrapper over TanDec that keeps the argument, the result and its string form.
    /// </summary>
    public class Tan
    {
        public Real X = new Real();
        public Real Y = new Real();
        public string YS;

        public Tan(Real x)
        {
            Real.RealFromReal(X, x);
            TanDec tanDec = new TanDec(x);
            Real.RealFromReal(Y, tanDec.Y);
            YS = Real.RealToStringInternal(tanDec.Y);
        }
    }
    /// <summary>
    /// Tangent as SinDec / CosDec; both receive the original x and do their own reduction. Where
    /// CosDec snaps to exactly zero near pi/2, the quotient is whatever Real division gives for a
    /// zero divisor.
    /// </summary>
    public class TanDec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public TanDec(Real x)
        {
            Real.RealFromReal(X,x);
            if (x.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            SinDec sinDec = new SinDec(x);
            CosDec cosDec = new CosDec(x);
            Real.RealFromReal(Y, sinDec.Y / cosDec.Y);
        }
    }
    #endregion
    #region Ctg calculations

    /// <summary>
    /// Wrapper over CtgDec that keeps the argument, the result and its string form.
    /// </summary>
    public class Ctg
    {
        public Real X = new Real();
        public Real Y = new Real();
        public string YS;

        public Ctg(Real x)
        {
            Real.RealFromReal(X, x);
            CtgDec ctgDec = new CtgDec(x);
            Real.RealFromReal(Y, ctgDec.Y);
            YS = Real.RealToStringInternal(ctgDec.Y);
        }
    }
    /// <summary>
    /// Cotangent as CosDec / SinDec. SinDec snaps to zero near multiples of pi, so the divisor can
    /// be exactly zero there.
    /// </summary>
    public class CtgDec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public CtgDec(Real x)
        {
            Real.RealFromReal(X, x);
            if (x.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            SinDec sinDec = new SinDec(x);
            CosDec cosDec = new CosDec(x);
            Real.RealFromReal(Y, cosDec.Y / sinDec.Y);
        }
    }
    #endregion
    #region Sec calculations

    /// <summary>
    /// Wrapper over SecDec that keeps the argument, the result and its string form.
    /// </summary>
    public class Sec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public string YS;
        public Sec(Real x)
        {
            Real.RealFromReal(X, x);
            SecDec secDec = new SecDec(x);
            Real.RealFromReal(Y, secDec.Y);
            YS = Real.RealToStringInternal(secDec.Y);
        }
    }
    /// <summary>
    /// Secant as 1 / CosDec, computed on the original x.
    /// </summary>
    public class SecDec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public SecDec(Real x)
        {
            Real.RealFromReal(X, x);
            if (x.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            CosDec cosDec = new CosDec(x);
            Real.RealFromReal(Y, Constants.realOne / cosDec.Y);
        }
    }
    #endregion
    #region Csc calculations

    /// <summary>
    /// Wrapper over CscDec that keeps the argument, the result and its string form.
    /// </summary>
    public class Csc
    {
        public Real X = new Real();
        public Real Y = new Real();
        public string YS;

        public Csc(Real x)
        {
            Real.RealFromReal(X, x);
            CscDec cscDec = new CscDec(x);
            Real.RealFromReal(Y, cscDec.Y);
            YS = Real.RealToStringInternal(cscDec.Y);
        }
    }
    /// <summary>
    /// Cosecant as 1 / SinDec, computed on the original x.
    /// </summary>
    public class CscDec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public CscDec(Real x)
        {
            Real.RealFromReal(X, x);
            if (x.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            SinDec sinDec = new SinDec(x);
            Real.RealFromReal(Y, Constants.realOne / sinDec.Y);
        }
    }
    #endregion
    #region arcSin calculations

    /// <summary>
    /// Wrapper over AsinDec that keeps the argument, the result and its string form.
    /// </summary>
    public class Asin
    {
        public Real X = new Real();
        public Real Y = new Real();
        public string YS;
        public Asin(Real x)
        {
            Real.RealFromReal(X, x);
            AsinDec asinDec = new AsinDec(x);
            Real.RealFromReal(Y, asinDec.Y);
            YS = Real.RealToStringInternal(asinDec.Y);
        }
    }

    /// <summary>
    /// Arcsine for x in [-1, 1]; anything outside gives NaN. Near the ends the answer is snapped to
    /// plus or minus pi/2, small |x| uses the power series, and everything else is rewritten as an
    /// arctangent.
    /// </summary>
    public class AsinDec
    {
        public Real X = new Real();
        public Real Y = new Real();

        public AsinDec(Real x)
        {
            Real.RealFromReal(X, x);
            if (x.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            if (x < Constants.realMinusOne || x > Constants.realOne)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            Real absX = new Real(); Real.Abs(absX, x);
            Real oneMinusX = new Real(Constants.realOne - x);
            // Within realTuneAsin1 of 1 the result is pi/2, and within it of -1 the result is
            // -pi/2.
            if (oneMinusX < Constants.realTuneAsin1)
            {
                Y = Constants.realPiOverTwo;
                return;
            }
            Real onePlusX = new Real(Constants.realOne + x);
            if (onePlusX < Constants.realTuneAsin1)
            {
                Y = -Constants.realPiOverTwo;
                return;
            }

            // For |x| <= 0.7 the series asin x = x + (1/2) x^3/3 + (1*3)/(2*4) x^5/5 and so on is
            // used. factor collects the odd-over-even product times x^(2n+1), and term divides it
            // by 2n+1. For x = 0.5 the terms 0.5, 0.02083 and 0.00234 sum toward about 0.5236.
            if (absX <= Constants.realSevenOverTen) 
            {
                ulong xxD = 0; //xx denominator
                ulong xxN = 1; //xx numerator
                Real oddFactor = new Real(Constants.realMinusOne);
                Real factor = new Real(x);
                Real arcSin = new Real(x);
                Real term = new Real(x);
                
                // The loop also stops after 500 terms, whatever the size of the last term.
                for (Int32 aa = 0; (term < -Constants.RealPracticalZero || term > Constants.RealPracticalZero) && aa<500; aa++)
                {
                    xxD += 2;
                    xxN += 2;
                    Real.Add(oddFactor, oddFactor, Constants.realTwo);
                    Real.Multiply(factor, factor, oddFactor);
                    Real.Multiply(factor, factor, x);
                    Real.Multiply(factor, factor, x);
                    Real.RealFromReal(factor, factor / xxD);
                    Real.RealFromReal(term, factor / xxN);
                    Real.Add(arcSin, arcSin, term);
                }
                Real.RealFromReal(Y, arcSin);
                return;
            }

            // Otherwise asin x = atan(x / sqrt(1 - x^2)), with the square root taken as a power of
            // realFiveOverTen. For x = 0.8: sqrt(0.36) = 0.6, and atan(1.333) is about 0.9273.
            PowerDec pAs = new PowerDec(Constants.realOne - x * x, Constants.realFiveOverTen);
            AtanDec aa2 = new AtanDec(x / pAs.Y);
            Real.RealFromReal(Y, aa2.Y);
        }
    }
    #endregion
    #region arcCos calculations

    /// <summary>
    /// Wrapper over AcosDec that keeps the argument, the result and its string form.
    /// </summary>
    public class Acos
    {
        public Real X = new Real();
        public Real Y = new Real();
        public string YS;

        public Acos(Real x)
        {
            Real.RealFromReal(X, x);
            AcosDec acosDec = new AcosDec(x);
            Real.RealFromReal(Y, acosDec.Y);
            YS = Real.RealToStringInternal(acosDec.Y);
        }
    }

    /// <summary>
    /// Arccosine as pi/2 - asin(x), so the range check happens inside AsinDec.
    /// </summary>
    public class AcosDec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public AcosDec(Real x)
        {
            Real.RealFromReal(X, x);
            if (x.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            AsinDec aA = new AsinDec(x);
            Real.RealFromReal(Y, Constants.realPiOverTwo - aA.Y);                                  
        }        
    }
    #endregion
    #region Arctan(arktg) calculations

    /// <summary>
    /// Wrapper over AtanDec that keeps the argument, the result and its string form.
    /// </summary>
    public class Atan
    {
        public Real X = new Real();
        public Real Y = new Real();
        public string YS;
        public Atan(Real x)
        {
            Real.RealFromReal(X, x);
            AtanDec atanDec = new AtanDec(x);
            Real.RealFromReal(Y, atanDec.Y);
            YS = Real.RealToStringInternal(atanDec.Y);
        }

    }
    /// <summary>
    /// Arctangent. It returns exact values at 0 and plus or minus 1, and otherwise reduces the
    /// argument so that the series only sees |x| &lt;= 0.7.
    /// </summary>
    public class AtanDec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public AtanDec(Real x)
        {
            Real.RealFromReal(X, x);
            if (x.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            if (x == Constants.realZero)
            {
                Real.RealFromReal(Y, Constants.realZero);
                return;
            }
            if (x == Constants.realOne)
            {
                Real.RealFromReal(Y, Constants.realPiOverFour);
                return;
            }
            if (x == Constants.realMinusOne)
            {
                Real.RealFromReal(Y, -Constants.realPiOverFour);
                return;
            }
            // For 0.7 < |x| < 1, the half-angle identity atan x = 2 atan(x / (1 + sqrt(1 + x^2)))
            // shrinks the argument. For x = 0.9: sqrt(1.81) is about 1.345, the new argument about
            // 0.384, and twice its arctangent about 0.733.
            if ((x > Constants.realSevenOverTen && x < Constants.realOne) || (x < -Constants.realSevenOverTen && x > -Constants.realOne))
            {
                //a = (1 + x2)^(1/2)
                PowerDec psqrAtan = new PowerDec(Constants.realOne + (x * x), Constants.realFiveOverTen);
                AtanDec myAtan = new AtanDec(x / (Constants.realOne + psqrAtan.Y));
                Real.RealFromReal(Y, Constants.realTwo * myAtan.Y);
                return;
            }
            // For x < -1, atan x = -pi/2 - atan(1/x); with x = -2, atan(-0.5) is about -0.4636,
            // giving about -1.1071.
            if (x < Constants.realMinusOne)
            {
                AtanDec myAtan = new AtanDec(Constants.realOne / x);
                Y = (-Constants.realPi) / Constants.realTwo - myAtan.Y;
                return;
            }
            // For x > 1, atan x = pi/2 - atan(1/x); with x = 2, 1.5708 - 0.4636 is about 1.1071.
            // Since 1/x lies in (0, 1), the recursion ends in the half-angle step or in the
            // series.
            if (x > Constants.realOne)
            {
                AtanDec myAtan = new AtanDec(Constants.realOne / x);
                Real.RealFromReal(Y, Constants.realPi / Constants.realTwo - myAtan.Y);
                return;
            }

            // Series atan x = x - x^3/3 + x^5/5 and so on: power carries (-1)^n x^(2n+1) and is
            // divided by the odd denominator. The loop stops on the size of power, not of term.
            // For x = 0.5 the terms 0.5, -0.04167 and +0.00625 head toward about 0.4636.
            ulong oddDenominator = 1;//2n+1
            Real power = new Real(x);
            Real term = new Real();
            Real sum = new Real(x);
            while (power < -Constants.RealPracticalZero || power > Constants.RealPracticalZero)
            {
                oddDenominator += 2;
                Real.Multiply(power, power, Constants.realMinusOne);
                Real.Multiply(power, power, x);
                Real.Multiply(power, power, x);
                Real.RealFromReal(term, power / oddDenominator);
                Real.Add(sum, sum, term);
            }
            Real.RealFromReal(Y, sum);
        }
    }
    #endregion
    #region Arcctg calculations

    /// <summary>
    /// Wrapper over ActgDec that keeps the argument, the result and its string form.
    /// </summary>
    public class Actg
    {
        public Real X = new Real();
        public Real Y = new Real();
        public string YS;
        public Actg(Real x)
        {
            Real.RealFromReal(X, x);
            ActgDec actgDec = new ActgDec(x);
            Real.RealFromReal(Y, actgDec.Y);
            YS = Real.RealToStringInternal(actgDec.Y);
        }

    }
    /// <summary>
    /// Arccotangent from AtanDec: pi/2 at zero, pi/2 - atan x for positive x and -pi/2 - atan x for
    /// negative x. So x = -1 gives -pi/4, and negative inputs map into (-pi/2, 0).
    /// </summary>
    public class ActgDec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public ActgDec(Real x)
        {
            Real.RealFromReal(X, x);
            if (x.Sign == Constants.signNaN)
            {
                Y.Sign = Constants.signNaN;
                return;
            }
            // atan is computed before the zero test, so it runs even when the zero case returns
            // without using it.
            AtanDec aA = new AtanDec(x);
            if (x == Constants.realZero)
            {
                Real.RealFromReal(Y, Constants.realPiOverTwo);
                return;
            }
            if (x > Constants.realZero)
            {
                Real.RealFromReal(Y, Constants.realPiOverTwo - aA.Y);
                return;
            }
            Real.RealFromReal(Y, -Constants.realPiOverTwo - aA.Y);
        }
    }
    #endregion
    #region Arcsec calculations
    /// <summary>
    /// Wrapper of the same shape as the others, storing AsecDec's Y and its string form.
    /// </summary>
    public class Asec
    {
        public Real X = new Real();
        public Real Y = new Real();
        public string YS;
        public Asec(Real x)
        {
            Real.RealFromReal(X, x);
            AsecDec asecDec = new AsecDec(x);
            Real.RealFromReal(Y, asecDec.Y);
            YS = Real.RealToStringInternal(asecDec.Y);
        }
    }
    #endregion
}// SolnoTia
