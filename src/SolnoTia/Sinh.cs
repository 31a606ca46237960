using System;

namespace SolnoTia
    {
    ///<Summary>
    ///Class Sinh returns string representation of BigDecimal result in SinhDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class Sinh
        {
        ///<Summary>
        ///Result of computing Sinh
        ///</Summary>
        public string YS;

        ///<Summary>
        ///Input number to compute Sinh of
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();                   //BigDecimal X to return Sinh of

        ///<Summary>
        ///Computed result of function Sinh
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //BigDecimal Y = Sinh(X)

        ///<Summary>
        ///Constructs Sinh class object to return Sinh(x) for any of the input System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. Constructs string YS of BigDecimal.
        ///</Summary>
        ///<param name="x">Argument of Sinh xs</param> 
        public Sinh(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            // The wrapper delegates the work to SinhDec and adds the display string YS built from
            // that result.
            SinhDec a = new SinhDec(x);
            Obvifen.Real.RealFromReal(Y, a.Y);
            YS = Obvifen.Real.RealToStringInternal(a.Y);
            }
        }

    ///<Summary>
    ///Class SinhDec returns BigDecimal result in SinhDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class SinhDec
        {
        ///<Summary>
        ///Input number to compute Sinh of, X
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();

        ///<Summary>
        ///Computed result of function Sinh, Y = Sinh(X)
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //Y = Sinh(X)
        ///<Summary>
        ///Constructs constructor SinhDec class object to return Sinh(x) for any of the System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construst public object Y that contains result. Uses special asymptotic rule, then Taylor series between -1 and 1.
        ///</Summary>
        ///<param name="x">Argument of SinhDec xs</param> 
        public SinhDec(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            Obvifen.Real a;
            Obvifen.Real b;
            Obvifen.Real c;
            ulong evenFactor;
            ulong oddFactor;
            PowerDec d;
            PowerDec v;
            Obvifen.Real e;
            if (x.Sign == Obvifen.Constants.signNaN)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }
            // Zero is answered directly as 0, since sinh(0) = 0 exactly.
            if (x == Obvifen.Constants.realZero)
                {
                Obvifen.Real.RealFromReal(Y, Obvifen.Constants.realZero);
                return;
                }

            // Inside (-1, 1) the Taylor series sinh x = x + x^3/3! + x^5/5! + ... is used;
            // elsewhere the exponential form is used.
            if (x > Obvifen.Constants.realMinusOne && x < Obvifen.Constants.realOne)
                {
                a = new Obvifen.Real(x);
                b = new Obvifen.Real(x);
                c = new Obvifen.Real();
                // evenFactor and oddFactor are 2k and 2k+1 for term k; their product turns term
                // k-1 into term k.
                evenFactor = 0;
                oddFactor = 1;
                // The loop stops once the latest term a is within RealPracticalZero of zero.
                // Because |x| < 1, the terms shrink quickly.
                while ((a < -Obvifen.Constants.RealPracticalZero) || (a > Obvifen.Constants.RealPracticalZero))
                    {
                    evenFactor += 2;
                    oddFactor += 2;
                    // c is rebuilt as x*x every pass, because the division on the next line
                    // overwrites it.
                    Obvifen.Real.Multiply(c, x, x);
                    // Here c = x^2/(2k(2k+1)); for k = 1 that is x^2/6, so a goes from x to x^3/6.
                    Obvifen.Real.DivideRealByUlong(c, c, evenFactor * oddFactor);
                    Obvifen.Real.Multiply(a, a, c);
                    Obvifen.Real.Add(b, b, a);
                    }
                Obvifen.Real.RealFromReal(Y, b);
                return;
                }
            else
                {
                // Outside (-1, 1), sinh x = (e^x - e^-x)/2, with the halving done by multiplying
                // by realFiveOverTen.
                d = new PowerDec(Obvifen.Constants.realNumE, x);
                v = new PowerDec(Obvifen.Constants.realNumE, -x);
                e = new Obvifen.Real((d.Y - v.Y) * Obvifen.Constants.realFiveOverTen);
                Obvifen.Real.RealFromReal(Y, e);
                return;
                }
            }
        }
    }
