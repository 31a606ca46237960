using System;
using System.Linq;
using System.Reflection;
using Obvifen;

namespace Calc
    {
    ///<Summary>
    ///Example caller of the library: Calc Function x [y] creates the SolnoTia class of that name and prints its Y.
    ///</Summary>
    public class Program
        {
        public static int Main(string[] args)
            {
            // The class is looked up by name; a wrong count of arguments finds no constructor.
            Type t = args.Length > 1 ? typeof(SolnoTia.Power).Assembly.GetType("SolnoTia." + args[0]) : null;
            ConstructorInfo c = t?.GetConstructor(Enumerable.Repeat(typeof(Real), args.Length - 1).ToArray());
            if (c == null)
                {
                Console.WriteLine("Usage: Calc <Function> <x> [<y>], e.g. Calc Atanh 0.5 or Calc Power 2 10");
                return 1;
                }
            object f = c.Invoke(args.Skip(1).Select(s => (object)new Real(s)).ToArray());
            Console.WriteLine(Real.RealToScientificRound((Real)t.GetField("Y").GetValue(f)));
            return 0;
            }
        }
    }
