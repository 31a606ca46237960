using System;

namespace SolnoTia
    {
    ///<Summary>
    ///Class Acosh returns string representation of BigDecimal result in AcoshDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class Acosh
        {
        ///<Summary>
        ///Result of computing Acosh
        ///</Summary>
        public string YS;

        ///<Summary>
        ///Input number to compute Acosh of
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();                   //BigDecimal X to return Acosh of

        ///<Summary>
        ///Computed result of function Acosh
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //BigDecimal Y = Acosh(X)

        ///<Summary>
        ///Constructs Acosh class object to return Acosh(x) for any of the input System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. Constructs string YS of BigDecimal. 
        ///</Summary>
        ///<param name="x">Argument of Acosh xs</param> 
        public Acosh(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            // The wrapper delegates the work to AcoshDec and adds the display string YS built from
            // that result.
            AcoshDec a = new AcoshDec(x);
            Obvifen.Real.RealFromReal(Y, a.Y);
            YS = Obvifen.Real.RealToStringInternal(a.Y);
            }
        }

    ///<Summary>
    ///Class AcoshDec returns BigDecimal result in AcoshDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class AcoshDec
        {
        ///<Summary>
        ///Input number to compute Acosh of, X
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();

        ///<Summary>
        ///Computed result of function Acosh, Y = Acosh(X)
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //Y = Acosh(X)
        ///<Summary>
        ///Constructs constructor AcoshDec class object to return Acosh(x) for any of the System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. acosh(x) = ln(X + sqrt(X * X  - ONE)).
        ///</Summary>
        ///<param name="x">Argument of AcoshDec xs</param> 
        public AcoshDec(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);

            if (x.Sign == Obvifen.Constants.signNaN)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }
            // acosh(1) is exactly 0. Returning here skips computing the square root of zero.
            if (x == Obvifen.Constants.realOne)
                {
                Obvifen.Real.RealFromReal(Y, Obvifen.Constants.realZero);
                return;
                }
            // acosh is undefined below 1, so Y is marked NaN. This also keeps x^2 - 1 from going
            // negative.
            if (x < Obvifen.Constants.realOne)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }

            // For x > 1, acosh x = ln(x + sqrt(x^2 - 1)); for example, x = 2 gives ln(2 +
            // 1.732...), about 1.3170.
            PowerDec a = new PowerDec(x * x - Obvifen.Constants.realOne, Obvifen.Constants.realFiveOverTen);
            LnDec b = new LnDec(x + a.Y);
            // Y is replaced by the logarithm's result object itself rather than copied into, as
            // the other classes do.
            Y = b.Y;
            }
        }
    }
