using System;

namespace SolnoTia
    {
    ///<Summary>
    ///Class Sech returns string representation of BigDecimal result in SechDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class Sech
        {
        ///<Summary>
        ///Result of computing Sech
        ///</Summary>
        public string YS;

        ///<Summary>
        ///Input number to compute Sech of
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();                   //BigDecimal X to return Sech of

        ///<Summary>
        ///Computed result of function Sech
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //BigDecimal Y = Sech(X)

        ///<Summary>
        ///Constructs Sech class object to return Sech(x) for any of the input System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. Constructs string YS of BigDecimal.
        ///</Summary>
        ///<param name="x">Argument of Sech xs</param> 
        public Sech(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            // The wrapper delegates the work to SechDec and adds the display string YS built from
            // that result.
            SechDec a = new SechDec(x);
            Obvifen.Real.RealFromReal(Y, a.Y);
            YS = Obvifen.Real.RealToStringInternal(a.Y);
            }
        }

    ///<Summary>
    ///Class SechDec returns BigDecimal result in SechDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class SechDec
        {
        ///<Summary>
        ///Input number to compute Sech of, X
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();

        ///<Summary>
        ///Computed result of function Sech, Y = Sech(X)
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //Y = Sech(X)
        ///<Summary>
        ///Constructs constructor SechDec class object to return Sech(x) for any of the System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. Divides 1 by Cosh(x).
        ///</Summary>
        ///<param name="x">Argument of SechDec xs</param> 
        public SechDec(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            if (x.Sign == Obvifen.Constants.signNaN)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }
            // Zero is answered directly as 1, since sech(0) = 1/cosh(0) = 1.
            if (x == Obvifen.Constants.realZero)
                {
                Obvifen.Real.RealFromReal(Y, Obvifen.Constants.realOne);
                return;
                }
            // sech x = 1/cosh x. cosh is at least 1 for real x, so the divisor is never zero and
            // the result lies in (0, 1].
            CoshDec a = new CoshDec(x);
            Obvifen.Real.RealFromReal(Y, (Obvifen.Constants.realOne) / a.Y);
            }
        }
    }
