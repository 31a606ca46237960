using System;

namespace SolnoTia
    {
    ///<Summary>
    ///Class Cosh returns string representation of BigDecimal result in CoshDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class Cosh
        {
        ///<Summary>
        ///Result of computing Cosh
        ///</Summary>
        public string YS;

        ///<Summary>
        ///Input number to compute Cosh of
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();                   //BigDecimal X to return Cosh of

        ///<Summary>
        ///Computed result of function Cosh
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //BigDecimal Y = Cosh(X)

        ///<Summary>
        ///Constructs Cosh class object to return Cosh(x) for any of the input System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. Constructs string YS of BigDecimal.
        ///</Summary>
        ///<param name="x">Argument of Cosh xs</param> 
        public Cosh(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            // The wrapper delegates the work to CoshDec and adds the display string YS built from
            // that result.
            CoshDec a = new CoshDec(x);
            Obvifen.Real.RealFromReal(Y, a.Y);
            YS = Obvifen.Real.RealToStringInternal(a.Y);
            }
        }

    ///<Summary>
    ///Class CoshDec returns BigDecimal result in CoshDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class CoshDec
        {
        ///<Summary>
        ///Input number to compute Cosh of, X
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();

        ///<Summary>
        ///Computed result of function Cosh, Y = Cosh(X)
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //Y = Cosh(X)
        ///<Summary>
        ///Constructs constructor CoshDec class object to return Cosh(x) for any of the System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. Use special asymptotic rule, then Taylor series between - 1 and 1 for extra calculation performance.
        ///</Summary>
        ///<param name="x">Argument of CoshDec xs</param> 
        public CoshDec(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            if (x.Sign == Obvifen.Constants.signNaN)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }
            // Zero is answered directly as 1, since cosh(0) = 1 exactly.
            if (x == Obvifen.Constants.realZero)
                {
                Obvifen.Real.RealFromReal(Y, Obvifen.Constants.realOne);
                return;
                }
            Obvifen.Real a;
            Obvifen.Real b;
            Obvifen.Real c;
            long oddFactor;
            long evenFactor;
            PowerDec d;
            PowerDec v; 
            Obvifen.Real e;

            // Inside (-1, 1) the series cosh x = 1 + x^2/2! + x^4/4! + ... is used. Both a and b
            // start at the constant term 1.
            if (x > Obvifen.Constants.realMinusOne && x < Obvifen.Constants.realOne)
                {
                a = new Obvifen.Real(Obvifen.Constants.realOne);
                b = new Obvifen.Real(Obvifen.Constants.realOne);
                c = new Obvifen.Real();
                // oddFactor starts at -1 and evenFactor at 0, so after the first +2 they are 1 and
                // 2; the divisor (2k-1)(2k) gives term k from term k-1.
                oddFactor = -1;
                evenFactor = 0;

                // Iteration ends when the current term is within RealPracticalZero of zero.
                while ((a < -Obvifen.Constants.RealPracticalZero) || (a > Obvifen.Constants.RealPracticalZero))
                    {
                    oddFactor += 2;
                    evenFactor += 2;
                    Obvifen.Real.Multiply(c, x, x);
                    // For k = 1 the divisor is 1*2, so a becomes x^2/2; for k = 2 it is 3*4,
                    // giving x^4/24.
                    Obvifen.Real.DivideRealByLong(c, c, oddFactor * evenFactor);
                    Obvifen.Real.Multiply(a, a, c);
                    Obvifen.Real.Add(b, b, a);
                    }
                Obvifen.Real.RealFromReal(Y, b);
                }
            else
                {
                // Outside (-1, 1), cosh x = (e^x + e^-x)/2, with the halving done by multiplying
                // by realFiveOverTen.
                d = new PowerDec(Obvifen.Constants.realNumE, x);
                v = new PowerDec(Obvifen.Constants.realNumE, -x);
                e = new Obvifen.Real((d.Y + v.Y) * Obvifen.Constants.realFiveOverTen);
                Obvifen.Real.RealFromReal(Y, e);
                }
            }
        }
    }
