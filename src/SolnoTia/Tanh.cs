using System;

namespace SolnoTia
    {
    ///<Summary>
    ///Class Tanh returns string representation of BigDecimal result in TanhDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class Tanh
        {
        ///<Summary>
        ///Result of computing Tanh
        ///</Summary>
        public string YS;

        ///<Summary>
        ///Input number to compute Tanh of
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();                   //BigDecimal X to return Tanh of

        ///<Summary>
        ///Computed result of function Tanh
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //BigDecimal Y = Tanh(X)

        ///<Summary>
        ///Constructs Tanh class object to return Tanh(x) for any of the input System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. Constructs string YS of BigDecimal.
        ///</Summary>
        ///<param name="x">Argument of Tanh xs</param> 
        public Tanh(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            // The wrapper delegates the work to TanhDec and adds the display string YS built from
            // that result.
            TanhDec a = new TanhDec(x);
            Obvifen.Real.RealFromReal(Y, a.Y);
            YS = Obvifen.Real.RealToStringInternal(a.Y);
            }
        }

    ///<Summary>
    ///Class TanhDec returns BigDecimal result in TanhDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class TanhDec
        {
        ///<Summary>
        ///Input number to compute Tanh of, X
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();

        ///<Summary>
        ///Computed result of function Tanh, Y = Tanh(X)
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //Y = Tanh(X)
        ///<Summary>
        ///Constructs constructor TanhDec class object to return Tanh(x) for any of the System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construst public object Y that contains result. Uses special asymptotic rule otherwise - divides Sinh(x) by Cosh(x).
        ///</Summary>
        ///<param name="x">Argument of TanhDec xs</param> 
        public TanhDec(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);

            if (x.Sign == Obvifen.Constants.signNaN)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }
            // Zero is answered directly as 0, since tanh(0) = 0 exactly.
            if (x == Obvifen.Constants.realZero)
                {
                Obvifen.Real.RealFromReal(Y, Obvifen.Constants.realZero);
                return;
                }

            // The cutoff is 70. Beyond it, tanh is taken as exactly 1 or -1, and the e^x terms are
            // never computed.
            Obvifen.Real r = new Obvifen.Real(Obvifen.Constants.realSeven * Obvifen.Constants.realTen);
            if (x > r)
                {
                Obvifen.Real.RealFromReal(Y, Obvifen.Constants.realOne);
                return;
                }
            // The negative side mirrors the positive one, because tanh is odd.
            if (x < -r)
                {
                Obvifen.Real.RealFromReal(Y, Obvifen.Constants.realMinusOne);
                return;
                }

            // Otherwise tanh x = sinh x / cosh x. cosh is at least 1, so this division never
            // divides by zero.
            SinhDec u = new SinhDec(x);
            CoshDec v = new CoshDec(x);
            Obvifen.Real.RealFromReal(Y, u.Y / v.Y);
            }
        }
    }
