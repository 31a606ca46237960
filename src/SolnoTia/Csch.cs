using System;

namespace SolnoTia
    {
    ///<Summary>
    ///Class Csch returns string representation of BigDecimal result in CschDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class Csch
        {
        ///<Summary>
        ///Result of computing Csch
        ///</Summary>
        public string YS;

        ///<Summary>
        ///Input number to compute Csch of
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();                   //BigDecimal X to return Csch of

        ///<Summary>
        ///Computed result of function Csch
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //BigDecimal Y = Csch(X)

        ///<Summary>
        ///Constructs Csch class object to return Csch(x) for any of the input System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construct public object Y that contains result. Constructs string YS of BigDecimal.
        ///</Summary>
        ///<param name="x">Argument of Csch xs</param> 
        public Csch(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);
            // The wrapper delegates the work to CschDec and adds the display string YS built from
            // that result.
            CschDec a = new CschDec(x);
            Obvifen.Real.RealFromReal(Y, a.Y);
            YS = Obvifen.Real.RealToStringInternal(a.Y);
            }
        }

    ///<Summary>
    ///Class CschDec returns BigDecimal result in CschDec of any of System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real input.
    ///</Summary>
    public class CschDec
        {
        ///<Summary>
        ///Input number to compute Csch of, X
        ///</Summary>
        public Obvifen.Real X = new Obvifen.Real();

        ///<Summary>
        ///Computed result of function Csch, Y = Csch(X)
        ///</Summary>
        public Obvifen.Real Y = new Obvifen.Real();                   //Y = Csch(X)
        ///<Summary>
        ///Constructs constructor CschDec class object to return Csch(x) for any of the System.Int32, System.Int64, System.Double, System.Decimal, Obvifen.Real function. Construst public object Y that contains result. Divides 1 by Sinh(x).
        ///</Summary>
        ///<param name="x">Argument of CschDec xs</param> 
        public CschDec(Obvifen.Real x)
            {
            Obvifen.Real.RealFromReal(X, x);

            if (x.Sign == Obvifen.Constants.signNaN)
                {
                Y.Sign = Obvifen.Constants.signNaN;
                return;
                }
            // csch is undefined at zero, where sinh is 0. The sign is set to infinity so the
            // division 1/0 is never reached.
            if (x == Obvifen.Constants.realZero)
                {
                Y.Sign = Obvifen.Constants.signInfinity;
                return;
                }

            // csch x = 1/sinh x. sinh is nonzero for every x other than zero, which was handled
            // above.
            SinhDec a = new SinhDec(x);
            Obvifen.Real.RealFromReal(Y,Obvifen.Constants.realOne/ a.Y);
            }
        }
    }
