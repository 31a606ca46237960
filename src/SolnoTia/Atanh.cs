using System;

namespace SolnoTia
    {
    ///<Summary>
    ///Class Atanh returns string representation of BigDecimal result in AtanhDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class Atanh
        {
        ///<Summary>
        ///Result of computing Atanh
        ///</Summary>
        public string YS;

        ///<Summary>
        ///Input number to compute Atanh of
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();                   //BigDecimal X to return Atanh of

        ///<Summary>
        ///Computed result of function Atanh
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //BigDecimal Y = Atanh(X)

        ///<Summary>
        ///Constructs Atanh class object to return Atanh(x) for any of the input System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. Constructs string YS of BigDecimal.
        ///</Summary>
        ///<param name="x">Argument of Atanh xs</param> 
        public Atanh(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            // The wrapper delegates the work to AtanhDec and adds the display string YS built from
            // that result. YS is built from a.Y, which Y was just copied from.
            AtanhDec a = new AtanhDec(x);
            Obvifen.Real.RealFromReal(Y, a.Y);
            YS = Obvifen.Real.RealToStringInternal(a.Y);
            }
        }

    ///<Summary>
    ///Class AtanhDec returns BigDecimal result in AtanhDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class AtanhDec
        {
        ///<Summary>
        ///Input number to compute Atanh of, X
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();

        ///<Summary>
        ///Computed result of function Atanh, Y = Atanh(X)
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //Y = Atanh(X)
        ///<Summary>
        ///Constructs constructor AtanhDec class object to return Atanh(x) for any of the System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. atanh(x) = ln((ONE + X) / (ONE - X)) / 2.
        ///</Summary>
        ///<param name="x">Argument of AtanhDec xs</param> 
        public AtanhDec(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);

            if (x.Sign == Obvifen.Constants.signNaN)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }
            // Zero is answered directly as 0, since atanh(0) = 0 exactly.
            if (x == Obvifen.Constants.realZero)
                {
                Obvifen.Real.RealFromReal(Y, Obvifen.Constants.realZero);
                return;
                }
            // atanh has its poles at 1 and -1, where 1 - x or 1 + x is 0.
            if (x == Obvifen.Constants.realOne || x == Obvifen.Constants.realMinusOne)
                {
                Y.Sign = Obvifen.Constants.signInfinity;
                return;
                }
            // atanh is undefined outside (-1, 1), so Y is marked NaN.
            if (x < Obvifen.Constants.realMinusOne || x > Obvifen.Constants.realOne)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }

            // Inside (-1, 1), atanh x = ln((1 + x)/(1 - x))/2, with the halving done by
            // multiplying by realFiveOverTen.
            LnDec a = new LnDec((Obvifen.Constants.realOne + x) / (Obvifen.Constants.realOne - x));
            Obvifen.Real.RealFromReal(Y, a.Y * Obvifen.Constants.realFiveOverTen);
            }
        }
    }
