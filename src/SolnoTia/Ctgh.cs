using System;

namespace SolnoTia
    {
    ///<Summary>
    ///Class Ctgh returns string representation of BigDecimal result in CtghDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class Ctgh
        {
        ///<Summary>
        ///Result of computing Ctgh
        ///</Summary>
        public string YS;

        ///<Summary>
        ///Input number to compute Ctgh of
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();                   //BigDecimal X to return Ctgh of

        ///<Summary>
        ///Computed result of function Ctgh
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //BigDecimal Y = Ctgh(X)

        ///<Summary>
        ///Constructs Ctgh class object to return Ctgh(x) for any of the input System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. Constructs string YS of BigDecimal.
        ///</Summary>
        ///<param name="x">Argument of Ctgh xs</param> 
        public Ctgh(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            // The wrapper delegates the work to CtghDec and adds the display string YS built from
            // that result.
            CtghDec a = new CtghDec(x);
            Obvifen.Real.RealFromReal(Y, a.Y);
            YS = Obvifen.Real.RealToStringInternal(a.Y);
            }
        }

    ///<Summary>
    ///Class CtghDec returns BigDecimal result in CtghDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class CtghDec
        {
        ///<Summary>
        ///Input number to compute Ctgh of, X
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();

        ///<Summary>
        ///Computed result of function Ctgh, Y = Ctgh(X)
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //Y = Ctgh(X)
        ///<Summary>
        ///Constructs constructor CtghDec class object to return Ctgh(x) for any of the System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construst public object Y that contains result. Divides 1 by Tanh(x).
        ///</Summary>
        ///<param name="x">Argument of CtghDec xs</param> 
        public CtghDec(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            if (x.Sign == Obvifen.Constants.signNaN)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }
            // coth is undefined at zero, where tanh is 0. The sign is set to infinity so the
            // reciprocal 1/0 is never computed.
            if (x == Obvifen.Constants.realZero)
                {
                Y.Sign = Obvifen.Constants.signInfinity;
                return;
                }

            // coth x = 1/tanh x. For |x| > 70, tanh returns exactly ±1, so the result is ±1 as
            // well.
            TanhDec a = new TanhDec(x);
            Obvifen.Real.RealFromReal(Y, Obvifen.Constants.realOne / a.Y);
            }
        }
    }
