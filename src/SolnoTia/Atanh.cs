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
    }
