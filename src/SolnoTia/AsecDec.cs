using System;

namespace SolnoTia
    {
    ///<Summary>
    ///Class AsecDec returns BigDecimal result in AsecDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class AsecDec
        {
        ///<Summary>
        ///Input number to compute Asec of, X
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();

        ///<Summary>
        ///Computed result of function Asec, Y = Asec(X)
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //Y = Asec(X)
        ///<Summary>
        ///Constructs AsecDec class object to return arcsecant function. Constructs public object Y that contains result. Takes arc cosine of 1/x outside -1 to 1.
        ///</Summary>
        ///<param name="x">Argument of AsecDec xs</param> 
        public AsecDec(Obvifen.Real x)
            {
            // The input is copied into X before any early return, so X always records the argument
            // even when Y is NaN.
            Obvifen.Real.RealFromReal(X, x);

            if (x.Sign == Obvifen.Constants.signNaN)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }
            // Exact endpoints are answered directly: asec(1) is 0 and asec(-1) is pi, with no
            // division or arc cosine call.
            if (x == Obvifen.Constants.realOne)
                {
                Obvifen.Real.RealFromReal(Y, Obvifen.Constants.realZero);
                return;
                }
            if (x == Obvifen.Constants.realMinusOne)
                {
                Obvifen.Real.RealFromReal(Y, Obvifen.Constants.realPi);
                return;
                }
            // Strictly between -1 and 1 the arcsecant is undefined, so Y is marked NaN; zero falls
            // here too, which keeps 1/x from dividing by zero.
            if (x > Obvifen.Constants.realMinusOne && x < Obvifen.Constants.realOne)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }
            // For |x| > 1, asec(x) = acos(1/x); for example, x = 2 gives acos(0.5), about 1.0472.
            AcosDec a = new AcosDec(Obvifen.Constants.realOne / x);
            Obvifen.Real.RealFromReal(Y, a.Y);
            }
        }
    }
