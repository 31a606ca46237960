using System;

namespace SolnoTia
    {
    ///<Summary>
    ///Class Acsc returns string representation of BigDecimal result in AcscDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class Acsc
        {
        ///<Summary>
        ///Result of computing Acsc
        ///</Summary>
        public string YS;

        ///<Summary>
        ///Input number to compute Acsc of
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();                   //BigDecimal X to return Acsc of

        ///<Summary>
        ///Computed result of function Acsc
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //BigDecimal Y = Acsc(X)

        ///<Summary>
        ///Constructs Acsc class object to return Arccosecant function. Construst public object Y that contains result. Constructs string YS of BigDecimal.
        ///</Summary>
        ///<param name="x">Argument of Acsc xs</param> 
        public Acsc(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            // The wrapper passes the work to AcscDec and only adds the display string built from
            // the same result.
            AcscDec a = new AcscDec(x);
            Obvifen.Real.RealFromReal(Y, a.Y);
            // YS is built from a.Y rather than Y, so both hold the same value only because Y was
            // just copied from it.
            YS = Obvifen.Real.RealToStringInternal(a.Y);
            }
        }

    ///<Summary>
    ///Class AcscDec returns BigDecimal result in AcscDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class AcscDec
        {
        ///<Summary>
        ///Input number to compute Acsc of, X
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();

        ///<Summary>
        ///Computed result of function Acsc, Y = Acsc(X)
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //Y = Acsc(X)
        ///<Summary>
        ///Constructs AcscDec class object to return arccosecant function. Constructs public object Y that contains result. Takes arc sine of 1/x outside -1 to 1.
        ///</Summary>
        ///<param name="x">Argument of AcscDec xs</param> 
        public AcscDec(Obvifen.Real x)
            {
            // X is stored first so it matches the argument on every exit path, including the NaN
            // and endpoint returns.
            Obvifen.Real.RealFromReal(X, x);

            if (x.Sign == Obvifen.Constants.signNaN)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }
            // Exact endpoints return pi/2 for x = 1 and -pi/2 for x = -1, with no call into the
            // arc sine.
            if (x == Obvifen.Constants.realOne)
                {
                Obvifen.Real.RealFromReal(Y, Obvifen.Constants.realPiOverTwo);
                return;
                }

            if (x == Obvifen.Constants.realMinusOne)
                {
                // Unlike the other branches, this one replaces Y with a new object instead of
                // copying into the existing one.
                Y = -Obvifen.Constants.realPiOverTwo;
                return;
                }
            // acsc is undefined strictly inside (-1, 1); this also catches x = 0 before 1/x could
            // divide by zero.
            if (x > Obvifen.Constants.realMinusOne && x < Obvifen.Constants.realOne)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }
            // For |x| > 1, acsc(x) = asin(1/x); for example, x = 2 gives asin(0.5), about 0.5236.
            AsinDec c = new AsinDec(Obvifen.Constants.realOne / x);
            Obvifen.Real.RealFromReal(Y, c.Y);
            }
        }
    }
