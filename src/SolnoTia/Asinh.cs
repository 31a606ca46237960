using System;

namespace SolnoTia
    {
    ///<Summary>
    ///Class Asinh returns string representation of BigDecimal result in AsinhDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class Asinh
        {
        ///<Summary>
        ///Result of computing Asinh
        ///</Summary>
        public string YS;

        ///<Summary>
        ///Input number to compute Asinh of
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();                   //BigDecimal X to return Asinh of

        ///<Summary>
        ///Computed result of function Asinh
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //BigDecimal Y = Asinh(X)

        ///<Summary>
        ///Constructs Asinh class object to return Asinh(x) for any of the input System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. Constructs string YS of BigDecimal.
        ///</Summary>
        ///<param name="x">Argument of Asinh xs</param> 
        public Asinh(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            // The wrapper delegates the work to AsinhDec and adds the display string YS built from
            // that result.
            AsinhDec a = new AsinhDec(x);
            Obvifen.Real.RealFromReal(Y, a.Y);
            YS = Obvifen.Real.RealToStringInternal(a.Y);
            }
        }

    ///<Summary>
    ///Class AsinhDec returns BigDecimal result in AsinhDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class AsinhDec
        {
        ///<Summary>
        ///Input number to compute Asinh of, X
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();

        ///<Summary>
        ///Computed result of function Asinh, Y = Asinh(X)
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //Y = Asinh(X)
        ///<Summary>
        ///Constructs constructor AsinhDec class object to return Asinh(x) for any of the System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. Uses special asymptotic rule outside -1/10 to 1/10, then Taylor series. arcsinh(x)=ln(x+sqrt(x*x+1)) . 
        ///</Summary>
        ///<param name="x">Argument of ArcsinhDec xs</param> 
        public AsinhDec(Obvifen.Real x)
            {
            AsinhDec a;

            Obvifen.Real.RealFromReal(X, x);
            if (x.Sign == Obvifen.Constants.signNaN)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }

            // asinh is odd, so a negative x is computed as -asinh(-x). This keeps both branches
            // below working on x >= 0.
            if (x < Obvifen.Constants.realZero)
                {
                a = new AsinhDec(-x);
                Obvifen.Real.RealFromReal(Y, -a.Y);
                }
            else
                {
                Obvifen.Real m;
                Obvifen.Real c;
                Obvifen.Real d;
                Obvifen.Real e;
                Obvifen.Real f;
                Obvifen.Real g;
                Obvifen.Real h;
                Obvifen.Real i;
                Obvifen.Real j;
                Obvifen.Real k;
                Obvifen.Real l;
                Obvifen.Real n;
                // Below 1/10 the series asinh x = sum over k of (-1)^k (2k)! / (4^k (k!)^2 (2k+1))
                // x^(2k+1) is used. There it converges fast, and the log form would lose digits.
                if (x < Obvifen.Constants.realOneOverTen)
                    {
                    m = new Obvifen.Real(x);
                    c = new Obvifen.Real(x);
                    d = new Obvifen.Real(x*x);
                    e = new Obvifen.Real(Obvifen.Constants.realOne);
                    f = new Obvifen.Real(Obvifen.Constants.realMinusOne);
                    g = new Obvifen.Real(Obvifen.Constants.realZero);
                    h = new Obvifen.Real(Obvifen.Constants.realOne);
                    i = new Obvifen.Real(Obvifen.Constants.realOne);
                    j = new Obvifen.Real(Obvifen.Constants.realOne);
                    k = new Obvifen.Real(Obvifen.Constants.realZero);
                    l = new Obvifen.Real();
                    n = new Obvifen.Real(x);

                    // The loop stops when the newest term m is within realPrecisionForDividing of
                    // zero.
                    while ((m < -Obvifen.Constants.realPrecisionForDividing) || (m > Obvifen.Constants.realPrecisionForDividing))
                        {
                        k++;
                        // Each pass, f and g step to 2k-1 and 2k, so e accumulates (2k)!.
                        Obvifen.Real.Add(f, f, Obvifen.Constants.realTwo);
                        Obvifen.Real.Add(g, g, Obvifen.Constants.realTwo);

                        Obvifen.Real.Multiply(e, e, f);
                        Obvifen.Real.Multiply(e, e, g);
                        // h holds 4^k, i holds k!, and j holds 2k+1, so l = 4^k (k!)^2 (2k+1) is
                        // the term's denominator.
                        Obvifen.Real.Multiply(h, h, Obvifen.Constants.realFour);
                        Obvifen.Real.Multiply(i, i, k);
                        Obvifen.Real.Add(j, j, Obvifen.Constants.realTwo);
                        Obvifen.Real.Multiply(l, h, i);
                        Obvifen.Real.Multiply(l, l, i);
                        Obvifen.Real.Multiply(l, l, j);
                        // n flips sign and gains a factor of x^2 each pass, giving (-1)^k
                        // x^(2k+1).
                        Obvifen.Real.ChangeSign(n);
                        Obvifen.Real.Multiply(n, n, d);
                        // For k = 1, this gives m = -x^3 * 2 / (4 * 1 * 3) = -x^3/6.
                        Obvifen.Real.Multiply(m, n, e);
                        Obvifen.Real.Divide(m, m, l);
                        Obvifen.Real.Add(c, c, m);
                        }
                    Obvifen.Real.RealFromReal(Y, c);
                    }
                else
                    {
                    // For x >= 1/10, asinh x = ln(x + sqrt(x^2 + 1)), with the square root taken
                    // as a power of 0.5.
                    PowerDec b = new PowerDec(x * x + Obvifen.Constants.realOne, Obvifen.Constants.realFiveOverTen);
                    LnDec aa = new LnDec(x + b.Y);
                    Obvifen.Real.RealFromReal(Y, aa.Y);
                    }
                }
            }
        }
    }
