/*
 * Implements signed decimal numbers with fixed-size mantissas, together with the arithmetic,
 * comparison, rounding and text conversion on them. A value is a sign code, a block array read
 * with the most significant block first, and a power-of-ten exponent. Special sign codes for
 * infinity, NaN and an undetermined result are settled before any block arithmetic in the binary
 * operators. Addition and subtraction of two positives do the real block work, and other sign
 * pairs are rewritten into them. Multiplication and division reuse the same align, shift and
 * round-up steps. The static helpers write into a caller-supplied Real by building a fresh value
 * and copying it in with RealFromReal.
 */
namespace Obvifen
{
	/// <summary>
	/// The magnitude is Body read as base-ulBase digits, Body[0] most significant, times ten to the
	/// power Exponent. Sign holds one of the sign codes: zero, plus, minus or a special code. Carry
	/// steps keep each block below ulBase. The string parser keeps Exponent a multiple of nBaseE,
	/// and every shift moves whole blocks while changing Exponent by nBaseE, so exponent gaps are
	/// divided by nBaseE to get block counts.
	/// </summary>
	public class Real
	{
		//************************************************************************
		// Class for holding number and
		// performing operations for that number.
		//
		// Number is stored in array of ulong:s
		// and structured as mass number * 10 ^ exponent.
		//
		// Hairiest part of storving numbers is sign and aligning postion
		// of comma and exponent.
		//************************************************************************

		public int Sign;
		/// <summary>
		/// Power of ten applied to the whole body; each one-block shift changes it by nBaseE so the
		/// value stays the same.
		/// </summary>
		public int Exponent;
		/// <summary>
		/// Always nBody blocks long. Index 0 is the most significant; the integer constructors use
		/// the last index as the units block with Exponent 0.
		/// </summary>
		public ulong [] Body = new ulong [Constants.nBody];
		
		/// <summary>
		/// Gives an all-zero body and Exponent int0. The operators start from this and set only
		/// Sign for special results, so the body of a special value stays zero.
		/// </summary>
		public Real ()
		{
			// Constructor for Real class, default
			Sign = Constants.int0;
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				Body [i] = Constants.ulong0;
			}
			Exponent = Constants.int0;
		}

		/// <summary>
		/// Deep copy: the blocks are copied one by one, so shifting the copy's Body leaves param
		/// untouched. The operators rely on this before they align operands in place.
		/// </summary>
		public Real (Real param)
		{
			// Constructor for Real class, from Real x
			// Copy parameter
			Sign = param.Sign;
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				Body [i] = param.Body [i];
			}
			Exponent = param.Exponent;
		}

		/// <summary>
		/// Zero gets signZero and any other value signPlus. The whole number goes into the last
		/// block with Exponent 0, without being split into blocks.
		/// </summary>
		public Real (ulong number)
		{
			// Constructor for Real class, from ulong
			if (number == Constants.ulong0) {
				Sign = Constants.signZero;
			}
			if (number > Constants.ulong0) {
				Sign = Constants.signPlus;
			}
			for (int i = Constants.int0; i < Constants.nBody - Constants.int1; i ++) {
				Body [i] = Constants.ulong0;
			}
			Body [Constants.nBody - Constants.int1] = number;
			Exponent = Constants.int0;
		}

		/// <summary>
		/// A negative number is negated and stored with signMinus. The early return skips the
		/// zeroing loop, which is not needed because the field initializer has already given a
		/// fresh array of zeros.
		/// </summary>
		public Real (int number)
		{
			// Constructor for Real class, from int
			if (number < Constants.int0) {
				Sign = Constants.signMinus;
				number = - number;
				Body [Constants.nBody - Constants.int1] = (ulong)number;
				Exponent = Constants.int0;
				return;
			}
			if (number == Constants.int0) {
				Sign = Constants.signZero;
			}
			if (number > Constants.int0) {
				Sign = Constants.signPlus;
			}
			for (int i = Constants.int0; i < Constants.nBody - Constants.int1; i ++) {
				Body [i] = Constants.ulong0;
			}
			Body [Constants.nBody - Constants.int1] = (ulong)number;
			Exponent = Constants.int0;
		}

		/// <summary>
		/// Parses an optional sign, digits, an optional separator and an optional exponent part
		/// after sE. The digits are gathered into one string with Exponent adjusted for the
		/// separator, padded so Exponent is a multiple of nBaseE, and cut to nPrecision digits with
		/// round-half-up on the first dropped digit. They are then split into blocks from the
		/// right. A non-numeric exponent part makes Convert.ToInt32 throw FormatException.
		/// </summary>
		public Real (string s)
		{
			// Constructor for Real class, from string
			if (s == string.Empty || s == "0" || s == "+0" || s == "-0") {
				// Default value
				Real.RealFromReal (this, Constants.realZero);
				return;
			}
			// When the configured separator is not a period, periods are turned into it first, so
			// both spellings parse the same way.
			if (Constants.sDot != ".") {
				s = s.Replace(".", Constants.sDot); // For Windows localization
			}
			string lefts, rights, temps, temps2, tempx;
			string tempb = string.Empty;
			int dotPos = Constants.int0;
			int pos = Constants.int0;
			// The leading sign character is consumed here, and no sign means plus. A zero value is
			// only recognised at the end, after the body is built.
			if (s.Substring (Constants.int0, Constants.int1) == Constants.sMinus) {
				Sign = Constants.signMinus;
				s = s.Substring (Constants.int1);
			} else if (s.Substring (Constants.int0, Constants.int1) == Constants.sPlus) {
				Sign = Constants.signPlus;
				s = s.Substring (Constants.int1);
			} else {
				Sign = Constants.signPlus;
			}

			// Align E = 0
			int dotIndex = s.IndexOf (Constants.sDot);
			int eIndex = s.IndexOf (Constants.sE);
			
			if(dotIndex == -1 && eIndex == -1)
			{
				temps = s;
				Exponent = Constants.int0;
			}
			else if(dotIndex == -1 && eIndex > -1)
			{
				temps = s.Substring(Constants.int0, eIndex);
				tempx = s.Substring(eIndex + Constants.int1);
				Exponent = System.Convert.ToInt32(tempx);
			}
			else if(dotIndex > -1 && eIndex == -1)
			{
				// Separator only: for 0.75 the digits become 075 and Exponent is -2, one step down
				// for each digit after the separator.
				lefts = s.Substring(Constants.int0, dotIndex);
				rights = s.Substring(dotIndex + Constants.int1);
				dotPos = rights.Length;
				temps = lefts + rights;
				Exponent = - dotPos;
			}
			else
			{
				// Separator and exponent part: for mantissa 12.5 and exponent part 3, lefts is 12
				// and rights is 5, so temps is 125 and Exponent is 3 - 1 = 2.
				tempx = s.Substring(eIndex + Constants.int1);
				s = s.Substring(Constants.int0, eIndex);
				lefts = s.Substring(Constants.int0, dotIndex);
				rights = s.Substring(dotIndex + Constants.int1);
				dotPos = rights.Length;
				temps = lefts + rights;
				Exponent = System.Convert.ToInt32(tempx) - dotPos;
			}
			
			// Remove leading 0 = zero
			temps2 = temps.Substring (Constants.int0, Constants.int1);
			// Leading zeros are removed one at a time; the last digit is kept, so an input made
			// only of zeros leaves "0".
			while (temps2 == Constants.sZero && temps.Length > Constants.int1) {
				temps = temps.Substring (Constants.int1);
				temps2 = temps.Substring (Constants.int0, Constants.int1);
			}
			// Align E mod nBaseE = 0
			pos = Exponent % Constants.nBaseE;
			if(pos < Constants.int0)
			{
				pos += Constants.nBaseE;
			}
			Exponent = Exponent - pos;
			for (int i = Constants.int0; i < pos; i ++) {
				temps += Constants.sZero;
			}
			// Reduce length to nPrecision and store rounding condition
			while (temps.Length > Constants.nPrecision) {
				tempb = temps.Substring (temps.Length - Constants.nBaseE, Constants.int1);
				temps = temps.Substring (Constants.int0, temps.Length - Constants.nBaseE);
				Exponent += Constants.nBaseE;
			}
			// Convert number to array
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				if (temps.Length > Constants.nBaseE) {
					temps2 = temps.Substring (temps.Length - Constants.nBaseE);
					temps = temps.Substring (Constants.int0, temps.Length - Constants.nBaseE);
					Body [Constants.nBody - i - Constants.int1] = System.Convert.ToUInt64 (temps2);
					} else if (temps.Length > Constants.int0) {
					Body [Constants.nBody - i - Constants.int1] = System.Convert.ToUInt64 (temps);
					temps = Constants.sEmpty;
					} else {
					Body [Constants.nBody - i - Constants.int1] = Constants.ulong0;
				}
			}
			// Round number if rounding condition was true
			if (tempb == Constants.sFive || tempb == Constants.sSix || tempb == Constants.sSeven || tempb == Constants.sEight || tempb == Constants.sNine) {
				Real Y = new Real ();
				Y.Sign = Sign;
				Y.Exponent = Exponent;
				Y.Body [Constants.nBody - Constants.int1] = Constants.ulong1;
				Real.RealFromReal (this, this + Y);
			}
			// Test zero after reduction and rouding
			bool t = true;
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				if (Body [i] != Constants.ulong0) {
					t = false;
					break;
				}
			}
			if (t == true) {
				Sign = Constants.signZero;
			}
		}

		/// <summary>
		/// Special codes are equal only to the same code, and two zeros are equal whatever their
		/// bodies hold. Other values of one sign are equal when their difference comes out as
		/// signZero, so differently aligned bodies with the same value compare equal.
		/// </summary>
		public static bool operator == (Real x, Real y)
		{
			// Equality operator for Real class
			if (ReferenceEquals (x, y)) {
				return true;
			}
			if (((object)x == null) || ((object)y == null)) {
				return false;
			}
			if (x.Sign != y.Sign) {
				return false;
			}
			if (x.Sign == Constants.signInfinity && y.Sign == Constants.signInfinity) {
				return true;
			}
			if (x.Sign == Constants.signNaN && y.Sign == Constants.signNaN) {
				return true;
			}
			if (x.Sign == Constants.signUncertainty && y.Sign == Constants.signUncertainty) {
				return true;
			}
			if (x.Sign == Constants.signZero && y.Sign == Constants.signZero) {
				return true;
			}
			Real z = new Real (x - y);
			if (z.Sign == Constants.signZero) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Defined through ==, so two NaN values are not unequal here either.
		/// </summary>
		public static bool operator != (Real x, Real y)
		{
			// Not equal operator for Real class
			return !(x == y);
		}

		/// <summary>
		/// Follows the rules of operator ==, using the difference of this and p for finite values
		/// of the same sign. An obj that is not a Real gives false through the as cast.
		/// </summary>
		public override bool Equals (object obj)
		{
			// Returns a value indicating whether this instance is equal to a specified object
			if (obj == null) {
				return false;
			}
			Real p = obj as Real;
			if ((object)p == null) {
				return false;
			}
			if (Sign != p.Sign) {
				return false;
			}
			if (Sign == Constants.signInfinity && p.Sign == Constants.signInfinity) {
				return true;
			}
			if (Sign == Constants.signNaN && p.Sign == Constants.signNaN) {
				return true;
			}
			if (Sign == Constants.signUncertainty && p.Sign == Constants.signUncertainty) {
				return true;
			}
			if (Sign == Constants.signZero && p.Sign == Constants.signZero) {
				return true;
			}
			Real q = new Real (this - p);
			if (q.Sign == Constants.signZero) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sign codes settle most pairs without arithmetic: equal special codes count as equal, and
		/// plus, zero and minus are ordered by sign. Any other pairing, including a special code
		/// against a finite value, is settled by x - y, where only a minus result gives false.
		/// </summary>
		public static bool operator >= (Real x, Real y)
		{
			// Greater than or equal operator for Real class
			if (ReferenceEquals (x, y)) {
				return true;
			}
			if (((object)x == null) || ((object)y == null)) {
				return false;
			}
			if (x.Sign == Constants.signInfinity && y.Sign == Constants.signInfinity) {
				return true;
			}
			if (x.Sign == Constants.signNaN && y.Sign == Constants.signNaN) {
				return true;
			}
			if (x.Sign == Constants.signUncertainty && y.Sign == Constants.signUncertainty) {
				return true;
			}
			if (x.Sign == Constants.signZero && y.Sign == Constants.signZero) {
				return true;
			}
			if (x.Sign == Constants.signPlus && y.Sign == Constants.signMinus) {
				return true;
			}
			if (x.Sign == Constants.signMinus && y.Sign == Constants.signPlus) {
				return false;
			}
			if (x.Sign == Constants.signPlus && y.Sign == Constants.signZero) {
				return true;
			}
			if (x.Sign == Constants.signZero && y.Sign == Constants.signPlus) {
				return false;
			}
			if (x.Sign == Constants.signMinus && y.Sign == Constants.signZero) {
				return false;
			}
			if (x.Sign == Constants.signZero && y.Sign == Constants.signMinus) {
				return true;
			}
			Real z = new Real (x - y);
			if (z.Sign == Constants.signMinus) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Mirror of &gt;=: after the same sign shortcuts, x - y decides, and only a plus result
		/// gives false.
		/// </summary>
		public static bool operator <= (Real x, Real y)
		{
			// Less than or equal operator for Real class
			if (ReferenceEquals (x, y)) {
				return true;
			}
			if (((object)x == null) || ((object)y == null)) {
				return false;
			}
			if (x.Sign == Constants.signInfinity && y.Sign == Constants.signInfinity) {
				return true;
			}
			if (x.Sign == Constants.signNaN && y.Sign == Constants.signNaN) {
				return true;
			}
			if (x.Sign == Constants.signUncertainty && y.Sign == Constants.signUncertainty) {
				return true;
			}
			if (x.Sign == Constants.signZero && y.Sign == Constants.signZero) {
				return true;
			}
			if (x.Sign == Constants.signPlus && y.Sign == Constants.signMinus) {
				return false;
			}
			if (x.Sign == Constants.signMinus && y.Sign == Constants.signPlus) {
				return true;
			}
			if (x.Sign == Constants.signPlus && y.Sign == Constants.signZero) {
				return false;
			}
			if (x.Sign == Constants.signZero && y.Sign == Constants.signPlus) {
				return true;
			}
			if (x.Sign == Constants.signMinus && y.Sign == Constants.signZero) {
				return true;
			}
			if (x.Sign == Constants.signZero && y.Sign == Constants.signMinus) {
				return false;
			}
			Real z = new Real (x - y);
			if (z.Sign == Constants.signPlus) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Defined as the negation of &gt;=, so for pairs where &gt;= holds through a shortcut,
		/// such as two NaN values, &lt; is false.
		/// </summary>
		public static bool operator <(Real x, Real y)
		{
			// Less than operator for Real class
			return !(x >= y);
		}

		/// <summary>
		/// Negation of &lt;=, so equal values and equal special codes give false.
		/// </summary>
		public static bool operator >(Real x, Real y)
		{
			// Greater than operator for Real class
			return !(x <= y);
		}

		/// <summary>
		/// NaN wins over everything, then the undetermined code. Infinity plus infinity is
		/// undetermined, and infinity plus a finite value is infinity, with no sign kept on
		/// infinity. A zero operand makes the other operand the result by reference, not as a copy.
		/// Only two positives reach the block loop; other sign pairs are rewritten with - and unary
		/// minus.
		/// </summary>
		public static Real operator + (Real x, Real y)
		{
			// Adding arithmetic for x + y operation for Real class
			Real a = new Real ();
			ulong r = Constants.ulong0;
			Real h = new Real ();
			if (x.Sign == Constants.signNaN || y.Sign == Constants.signNaN) {
				a.Sign = Constants.signNaN;
				return a;
			}
			if (x.Sign == Constants.signUncertainty || y.Sign == Constants.signUncertainty) {
				a.Sign = Constants.signUncertainty;
				return a;
			}
			if (x.Sign == Constants.signInfinity && y.Sign == Constants.signInfinity) {
				a.Sign = Constants.signUncertainty;
				return a;
			}
			if (x.Sign == Constants.signInfinity || y.Sign == Constants.signInfinity) {
				a.Sign = Constants.signInfinity;
				return a;
			}
			if (x.Sign == Constants.signZero) {
				a = y;
				return a;
			}
			if (y.Sign == Constants.signZero) {
				a = x;
				return a;
			}
			// Both operands are copied first because AlignLeft and the shifting below change Body
			// and Exponent in place; x and y stay untouched.
			if (x.Sign == Constants.signPlus && y.Sign == Constants.signPlus) {
				ulong rest = Constants.ulong0;
				a.Sign = Constants.signPlus;
				Real xa = new Real (x);
				Real ya = new Real (y);
				// AlignLeft puts each leading block at index 0, so the right shift below keeps as
				// many significant blocks as possible.
				if (xa.Exponent != ya.Exponent) {
					Real.AlignLeft (xa);
					Real.AlignLeft (ya);
				}
				// ee is the exponent gap in blocks. The smaller operand is shifted right by ee
				// blocks and its exponent raised to match. A gap above nBody blocks means the
				// smaller operand lies entirely below the larger one's body, so the larger copy is
				// returned as it is.
				if (xa.Exponent >= ya.Exponent) {
					int ee = (xa.Exponent - ya.Exponent) / Constants.nBaseE;
					if (ee > Constants.nBody) {
						return xa;
					}
					a.Exponent = xa.Exponent;
					if (ee > Constants.int0) {
						// Body[nBody - ee] is the highest of the ee blocks about to fall off the
						// end. When it exceeds ulRoundSection, the shifted operand is rounded up
						// by adding realOneForRounding at its new exponent, which recurses into
						// this operator.
						rest = ya.Body [Constants.nBody - ee];
						for (int i = Constants.nBody - ee - Constants.int1; i >= Constants.int0; i --) {
							ya.Body [i + ee] = ya.Body [i];
						}
						for (int i = Constants.int0; i < ee; i ++) {
							ya.Body [i] = Constants.ulong0;
						}
						ya.Exponent += ee * Constants.nBaseE;
						if (rest > Constants.ulRoundSection) {
							Real.RealFromReal (h, Constants.realOneForRounding);
							h.Exponent = ya.Exponent;
							ya = ya + h;
						}
					}
				} else {
					// The same shift and round-up with the roles swapped, when y has the larger
					// exponent.
					int ee = (ya.Exponent - xa.Exponent) / Constants.nBaseE;
					if (ee > Constants.nBody) {
						return ya;
					}
					a.Exponent = ya.Exponent;
					if (ee > Constants.int0) {
						rest = xa.Body [Constants.nBody - ee];
						for (int i = Constants.nBody - ee - Constants.int1; i >= Constants.int0; i --) {
							xa.Body [i + ee] = xa.Body [i];
						}
						for (int i = Constants.int0; i < ee; i ++) {
							xa.Body [i] = Constants.ulong0;
						}
						xa.Exponent += ee * Constants.nBaseE;
						if (rest > Constants.ulRoundSection) {
							Real.RealFromReal (h, Constants.realOneForRounding);
							h.Exponent = xa.Exponent;
							xa = xa + h;
						}
					}
				}
				// Block-by-block addition from the least significant block: r carries sum / ulBase
				// into the next block, and each block keeps the remainder. Were ulBase 10000,
				// blocks 9999 and 2 would give 10001, so the block keeps 1 and 1 is carried.
				for (int i = Constants.nBody - Constants.int1; i >= Constants.int0; i --) {
					a.Body [i] = xa.Body [i] + ya.Body [i] + r;
					r = a.Body [i] / Constants.ulBase;
					a.Body [i] -= r * Constants.ulBase;
				}
				// A carry out of block 0 does not fit, so every block moves one place right, the
				// carry becomes the new top block and Exponent rises by nBaseE. The lowest block
				// is lost and decides a round-up through ulRoundSection, as above.
				if (r > Constants.ulong0) {
					rest = a.Body [Constants.nBody - Constants.int1];
					for (int i = Constants.nBody - Constants.int1; i > Constants.int0; i --) {
						a.Body [i] = a.Body [i - Constants.int1];
					}
					a.Body [Constants.int0] = r;
					a.Exponent += Constants.nBaseE;
					if (rest > Constants.ulRoundSection) {
						Real.RealFromReal (h, Constants.realOneForRounding);
						h.Exponent = a.Exponent;
						a = a + h;
					}
				}
				return a;
			}
			// Mixed signs become subtraction: with y negative, x + y is x - |y|, and with x
			// negative it is y - |x|.
			if (x.Sign == Constants.signPlus && y.Sign == Constants.signMinus) {
				a = x - -y;
				return a;
			}
			if (x.Sign == Constants.signMinus && y.Sign == Constants.signPlus) {
				a = y - -x;
				return a;
			}
			// Two negatives: the magnitudes are added and the sign is flipped back.
			if (x.Sign == Constants.signMinus && y.Sign == Constants.signMinus) {
				a = -(-x + -y);
				return a;
			}
			// Reached only for sign codes that none of the branches above match, giving the
			// default-constructed value.
			return a;
		}

		/// <summary>
		/// Returns a new Real holding a + 1; C# assigns it back to the operand variable.
		/// </summary>
		public static Real operator ++(Real a)
		{
			// Incrementian operator for Real class
			Real m = new Real (a + Constants.realOne);
			return m;
		}

		/// <summary>
		/// Follows the special-code rules of operator +, except that a zero x gives -y, a negated
		/// copy. Only two positives reach the block loop, where the operand with the smaller
		/// exponent is shifted right and rounded exactly as in addition. Other sign pairs are
		/// rewritten with + and unary minus.
		/// </summary>
		public static Real operator - (Real x, Real y)
		{
			// Subtraction arithmetic for x - y operation for Real class
			Real a = new Real ();
			Real h = new Real ();
			ulong r = Constants.ulong0;
			long s = 0L;
			long t = 0L;
			if (x.Sign == Constants.signNaN || y.Sign == Constants.signNaN) {
				a.Sign = Constants.signNaN;
				return a;
			}
			if (x.Sign == Constants.signUncertainty || y.Sign == Constants.signUncertainty) {
				a.Sign = Constants.signUncertainty;
				return a;
			}
			if (x.Sign == Constants.signInfinity && y.Sign == Constants.signInfinity) {
				a.Sign = Constants.signUncertainty;
				return a;
			}
			if (x.Sign == Constants.signInfinity || y.Sign == Constants.signInfinity) {
				a.Sign = Constants.signInfinity;
				return a;
			}
			if (x.Sign == Constants.signZero) {
				a = -y;
				return a;
			}
			if (y.Sign == Constants.signZero) {
				a = x;
				return a;
			}
			if (x.Sign == Constants.signPlus && y.Sign == Constants.signPlus) {
				a.Sign = Constants.signPlus;
				Real xa = new Real (x);
				Real ya = new Real (y);
				if (xa.Exponent != ya.Exponent) {
					Real.AlignLeft (xa);
					Real.AlignLeft (ya);
				}
				if (xa.Exponent >= ya.Exponent) {
					int ee = (xa.Exponent - ya.Exponent) / Constants.nBaseE;
					if (ee > Constants.nBody) {
						return xa;
					}
					a.Exponent = xa.Exponent;
					if (ee > Constants.int0) {
						r = ya.Body [Constants.nBody - ee];
						for (int i = Constants.nBody - ee - Constants.int1; i >= Constants.int0; i --) {
							ya.Body [i + ee] = ya.Body [i];
						}
						for (int i = Constants.int0; i < ee; i ++) {
							ya.Body [i] = Constants.ulong0;
						}
						ya.Exponent += ee * Constants.nBaseE;
						if (r > Constants.ulRoundSection) {
							Real.RealFromReal (h, Constants.realOneForRounding);
							h.Exponent = ya.Exponent;
							ya = ya + h;
						}
					}
				} else {
					int ee = (ya.Exponent - xa.Exponent) / Constants.nBaseE;
					if (ee > Constants.nBody) {
						return -ya;
					}
					a.Exponent = ya.Exponent;
					if (ee > Constants.int0) {
						r = xa.Body [Constants.nBody - ee];
						for (int i = Constants.nBody - ee - Constants.int1; i >= Constants.int0; i --) {
							xa.Body [i + ee] = xa.Body [i];
						}
						for (int i = Constants.int0; i < ee; i ++) {
							xa.Body [i] = Constants.ulong0;
						}
						xa.Exponent += ee * Constants.nBaseE;
						if (r > Constants.ulRoundSection) {
							Real.RealFromReal (h, Constants.realOneForRounding);
							h.Exponent = xa.Exponent;
							xa = xa + h;
						}
					}
				}
				// Subtraction runs from the least significant block with a borrow s of 0 or -1.
				// The ulong difference wraps when ya's block is larger, and the cast to long turns
				// it back into the negative difference. Blocks 3 and 5 give t = -2, so the block
				// holds ulBase - 2 and the next block pays a borrow of 1.
				for (int i = Constants.int1; i <= Constants.nBody; i ++) {
					t = (long)(xa.Body [Constants.nBody - i] - ya.Body [Constants.nBody - i]) + s;
					if (t < 0L) {
						s = -1L;
						r = (ulong)-t;
						a.Body [Constants.nBody - i] = Constants.ulBase - r;
					} else {
						s = Constants.int0;
						r = (ulong)t;
						a.Body [Constants.nBody - i] = r;
					}
				}
				// A borrow left after block 0 means y was larger, so the result is recomputed as
				// the negated difference y - x from the already aligned copies.
				if (s == -1L) {
					a = -(ya - xa);
					return a;
				}
				if (a.Body [Constants.int0] >= Constants.ulBase) {
					r = xa.Body [Constants.nBody - Constants.int1];
					for (int i = Constants.nBody - Constants.int1; i > Constants.int0; i --) {
						a.Body [i] = a.Body [i - Constants.int1];
					}
					a.Body [Constants.int1] = a.Body [Constants.int1] % Constants.ulBase;
					a.Body [Constants.int0] = a.Body [Constants.int0] - a.Body [Constants.int1];
					if (r > Constants.ulRoundSection) {
						Real.RealFromReal (h, Constants.realOneForRounding);
						h.Exponent = a.Exponent;
						a = a + h;
					}
				}
				// Equal operands, as in 5 - 5, leave every block zero. The result is then marked
				// signZero so that comparisons and later arithmetic take their zero shortcuts.
				bool t2 = true;
				for (int i = Constants.int0; i < Constants.nBody; i ++) {
					if (a.Body [i] > Constants.ulong0) {
						t2 = false;
					}
				}
				if (t2 == true) {
					a.Sign = Constants.signZero;
				}
				return a;
			}
			// The remaining sign pairs: x - (-|y|) = x + |y|, -|x| - y = -(|x| + y), and -|x| -
			// (-|y|) = -(|x| - |y|).
			if (x.Sign == Constants.signPlus && y.Sign == Constants.signMinus) {
				a = x + -y;
				return a;
			}
			if (x.Sign == Constants.signMinus && y.Sign == Constants.signPlus) {
				a = -(-x + y);
				return a;
			}
			if (x.Sign == Constants.signMinus && y.Sign == Constants.signMinus) {
				a = -(-x - -y);
				return a;
			}
			return a;
		}

		/// <summary>
		/// Copies a and swaps only plus and minus. Zero and the special codes keep their code, so
		/// -NaN is NaN and -0 is zero.
		/// </summary>
		public static Real operator - (Real a)
		{
			// Minus operator for Real class
			Real m = new Real (a);
			if (a.Sign == Constants.signPlus) {
				m.Sign = Constants.signMinus;
			}
			if (a.Sign == Constants.signMinus) {
				m.Sign = Constants.signPlus;
			}
			return m;
		}

		/// <summary>
		/// Returns a new Real holding a - 1; Factorial's loop uses it to step its counter down.
		/// </summary>
		public static Real operator --(Real a)
		{
			// Decrementian operator for Real class
			Real m = new Real (a - Constants.realOne);
			return m;
		}

		/// <summary>
		/// Multiplies every block by b from the least significant end, carrying product / ulBase
		/// into the next block; each block times b plus the carry has to fit in a ulong. A carry
		/// out of block 0 shifts the body right one block and raises Exponent by nBaseE. The
		/// dropped lowest block is discarded without the round-up step of operator +. The result
		/// keeps a's sign and exponent, since b has no sign.
		/// </summary>
		public static Real operator * (Real a, ulong b)
		{
			// Common multiplicaiton operator x * y: Real*ulong
			Real x = new Real ();
			if (a.Sign == Constants.signNaN) {
				x.Sign = Constants.signNaN;
				return x;
			}
			if (a.Sign == Constants.signUncertainty) {
				x.Sign = Constants.signUncertainty;
				return x;
			}
			if (a.Sign == Constants.signInfinity && b != Constants.ulong0) {
				x.Sign = Constants.signInfinity;
				return x;
			}
			if (a.Sign == Constants.signInfinity && b == Constants.ulong0) {
				x.Sign = Constants.signUncertainty;
				return x;
			}
			// A zero a is returned itself, not as a copy.
			if (a.Sign == Constants.signZero) {
				x = a;
				return x;
			}
			if (b == Constants.ulong0) {
				x.Sign = Constants.signZero;
				return x;
			}
			ulong r = Constants.ulong0;
			Real product = new Real (a);
			for (int i = Constants.nBody - Constants.int1; i >= Constants.int0; i --) {
				product.Body [i] = a.Body [i] * b + r;
				r = product.Body [i] / Constants.ulBase;
				product.Body [i] -= r * Constants.ulBase;
			}
			if (r > Constants.ulong0) {
				for (int i = Constants.nBody - Constants.int1; i > Constants.int0; i --) {
					product.Body [i] = product.Body [i - Constants.int1];
				}
				product.Body [Constants.int0] = r;
				product.Exponent += Constants.nBaseE;
			}
			return product;
		}
		
		/// <summary>
		/// Schoolbook multiplication. The result sign is the product of the two sign codes and the
		/// result exponent the sum of the exponents; the block work runs on the bodies alone, and
		/// the exponent sum is added only at the end. Infinity times infinity or a nonzero finite
		/// value is infinity, and infinity times zero is undetermined. A zero operand is returned
		/// itself.
		/// </summary>
		public static Real operator * (Real a, Real b)
		{
			// Common multiplicaiton operator x * y: Real*Real
			Real x = new Real ();
			Real h = new Real ();
			if (a.Sign == Constants.signNaN || b.Sign == Constants.signNaN) {
				x.Sign = Constants.signNaN;
				return x;
			}
			if (a.Sign == Constants.signUncertainty || b.Sign == Constants.signUncertainty) {
				x.Sign = Constants.signUncertainty;
				return x;
			}
			if (a.Sign == Constants.signInfinity && b.Sign == Constants.signInfinity) {
				x.Sign = Constants.signInfinity;
				return x;
			}
			if (a.Sign == Constants.signInfinity && (b.Sign == Constants.signPlus || b.Sign == Constants.signMinus)
				|| b.Sign == Constants.signInfinity && (a.Sign == Constants.signPlus || a.Sign == Constants.signMinus)) {
				x.Sign = Constants.signInfinity;
				return x;
			}
			if (a.Sign == Constants.signInfinity && (b.Sign == Constants.signZero)
				|| b.Sign == Constants.signInfinity && (a.Sign == Constants.signZero)) {
				x.Sign = Constants.signUncertainty;
				return x;
			}
			if (a.Sign == Constants.signZero) {
				x = a;
				return x;
			}
			if (b.Sign == Constants.signZero) {
				x = b;
				return x;
			}
			x.Sign = a.Sign * b.Sign;
			x.Exponent = a.Exponent + b.Exponent;
			ulong r = Constants.ulong0;
			ulong rr = Constants.ulong0;
			Real p = new Real ();
			p.Sign = x.Sign;
			Real partial = new Real ();
			partial.Sign = x.Sign;
			int partialExponent = Constants.int0;
			// Long multiplication: each block of b times all of a gives the partial product,
			// which is added into the running total p by the same align-and-add steps as operator
			// +.
			for (int i = Constants.nBody - Constants.int1; i >= Constants.int0; i --) {
				for (int j = Constants.int0; j < Constants.nBody; j ++) {
					partial.Body [j] = Constants.ulong0;
				}
				partial.Sign = x.Sign;
				// A zero block of b adds nothing: partial stays all zero and is skipped by the
				// zero checks below.
				if (b.Body [i] == Constants.ulong0) {
					partial.Exponent = p.Exponent;
				} else {
					rr = Constants.ulong0;
					// partial is a's body times one block of b, with carry, and a carry out shifts
					// partial right one block with round-up as in operator +. With a = 5 in the
					// last block and b's last two blocks 2 and 3, the first pass gives 15 at
					// relative exponent 0 and the second gives 10 at nBaseE; the two are then
					// added.
					for (int j = Constants.nBody - Constants.int1; j >= Constants.int0; j --) {
						partial.Body [j] = (a.Body [j] * b.Body [i]) + rr;
						rr = partial.Body [j] / Constants.ulBase;
						partial.Body [j] -= rr * Constants.ulBase;
					}
					if (rr > Constants.ulong0) {
						r = partial.Body [Constants.nBody - Constants.int1];
						for (int j = Constants.nBody - Constants.int1; j > Constants.int0; j --) {
							partial.Body [j] = partial.Body [j - Constants.int1];
						}
						partial.Body [Constants.int0] = rr;
						partial.Exponent += Constants.nBaseE;
						if (r > Constants.ulRoundSection) {
							Real.RealFromReal (h, Constants.realOneForRounding);
							h.Sign = x.Sign;
							h.Exponent = partial.Exponent;
							partial = partial + h;
						}
					}
				}
				bool partialIsZero = true;
				for (int j = Constants.int0; j < Constants.nBody; j ++) {
					if (partial.Body [j] != Constants.ulong0) {
						partialIsZero = false;
						break;
					}
				}
				if (partialIsZero) {
					partial.Sign = Constants.signZero;
				}
				// The running total p starts empty; while it is all zero, the first nonzero
				// partial is copied in further below instead of being added.
				bool totalIsZero = true;
				for (int j = Constants.int0; j < Constants.nBody; j ++) {
					if (p.Body [j] != Constants.ulong0) {
						totalIsZero = false;
						break;
					}
				}
				if (totalIsZero) {
					p.Sign = Constants.signZero;
				}
				// When both are nonzero, X and Y are aligned copies of p and partial. The smaller
				// one is shifted right by the exponent gap in blocks, with round-up from the
				// dropped block. The bodies are then added block by block into Z, copied from x so
				// it carries the result sign. These are the steps of operator + for same-signed
				// values.
				if (partialIsZero == false && totalIsZero == false) {
					Real X = new Real (p);
					Real Y = new Real (partial);
					Y.Sign = x.Sign;
					Real Z = new Real (x);
					Real.AlignLeft (X);
					Real.AlignLeft (Y);
					if (X.Exponent >= Y.Exponent) {
						int ee = (X.Exponent - Y.Exponent) / Constants.nBaseE;
						if (ee > Constants.nBody) {
							return X;
						}
						Z.Exponent = X.Exponent;
						if (ee > Constants.int0) {
							r = Y.Body [Constants.nBody - ee];
							for (int k = Constants.nBody - ee - Constants.int1; k >= Constants.int0; k --) {
								Y.Body [k + ee] = Y.Body [k];
							}
							for (int k = Constants.int0; k < ee; k ++) {
								Y.Body [k] = Constants.ulong0;
							}
							Y.Exponent += ee * Constants.nBaseE;
							if (r > Constants.ulRoundSection) {
								Real.RealFromReal (h, Constants.realOneForRounding);
								h.Sign = x.Sign;
								h.Exponent = Y.Exponent;
								Y = Y + h;
							}
						}
					} else {
						int ee = (Y.Exponent - X.Exponent) / Constants.nBaseE;
						if (ee > Constants.nBody) {
							return Y;
						}
						Z.Exponent = Y.Exponent;
						if (ee > Constants.int0) {
							r = X.Body [Constants.nBody - ee];
							for (int k = Constants.nBody - ee - Constants.int1; k >= Constants.int0; k --) {
								X.Body [k + ee] = X.Body [k];
							}
							for (int k = Constants.int0; k < ee; k ++) {
								X.Body [k] = Constants.ulong0;
							}
							X.Exponent += ee * Constants.nBaseE;
							if (r > Constants.ulRoundSection) {
								Real.RealFromReal (h, Constants.realOneForRounding);
								h.Sign = x.Sign;
								h.Exponent = X.Exponent;
								X = X + h;
							}
						}
					}
					rr = Constants.ulong0;
					for (int k = Constants.nBody - Constants.int1; k >= Constants.int0; k --) {
						Z.Body [k] = X.Body [k] + Y.Body [k] + rr;
						rr = Z.Body [k] / Constants.ulBase;
						Z.Body [k] -= rr * Constants.ulBase;
					}
					// A carry out of block 0 shifts Z right one block and rounds from the dropped
					// block, as in operator +.
					if (rr > Constants.ulong0) {
						r = Z.Body [Constants.nBody - Constants.int1];
						for (int k = Constants.nBody - Constants.int1; k > Constants.int0; k --) {
							Z.Body [k] = Z.Body [k - Constants.int1];
						}
						Z.Body [Constants.int0] = rr;
						Z.Exponent += Constants.nBaseE;
						if (r > Constants.ulRoundSection) {
							Real.RealFromReal (h, Constants.realOneForRounding);
							h.Sign = x.Sign;
							h.Exponent = Z.Exponent;
							Z = Z + h;
						}
					}
					p.Sign = Z.Sign;
					for (int k = Constants.int0; k < Constants.nBody; k ++) {
						p.Body [k] = Z.Body [k];
					}
					p.Exponent = Z.Exponent;
				}
				if (partialIsZero == false) {
					if (totalIsZero) {
						p.Sign = partial.Sign;
						for (int k = Constants.int0; k < Constants.nBody; k ++) {
							p.Body [k] = partial.Body [k];
						}
						p.Exponent = partial.Exponent;
					}
				}
				// partial is cleared and its exponent set one block higher for the next, more
				// significant block of b; partialExponent is nBaseE times the number of blocks
				// done.
				Real.RealFromReal (partial, Constants.realZero);
				partialExponent += Constants.nBaseE;
				partial.Exponent = partialExponent;
				rr = Constants.ulong0;
			}
			// p holds the product of the bodies at the relative exponent built up above. The
			// result sign is reapplied, and a.Exponent + b.Exponent is added to reach the true
			// scale.
			p.Sign = x.Sign;
			p.Exponent = p.Exponent + x.Exponent;
			return p;
		}
		
		/// <summary>
		/// Long division of the body by a single ulong. Infinity stays infinity, a nonzero value
		/// over 0 is infinity, 0 over 0 is undetermined, and zero over a nonzero b is zero. The
		/// quotient keeps a's sign.
		/// </summary>
		public static Real operator / (Real a, ulong b)
		{
			// Common division operator x / y: Real/ulong
			Real x = new Real ();
			if (a.Sign == Constants.signNaN) {
				x.Sign = Constants.signNaN;
				return x;
			}
			if (a.Sign == Constants.signUncertainty) {
				x.Sign = Constants.signUncertainty;
				return x;
			}
			if (a.Sign == Constants.signInfinity) {
				x.Sign = Constants.signInfinity;
				return x;
			}
			if (b == Constants.ulong0) {
				if (a.Sign == Constants.signPlus || a.Sign == Constants.signMinus) {
					x.Sign = Constants.signInfinity;
					return x;
				}
			}
			if (b == Constants.ulong0 && a.Sign == Constants.signZero) {
				x.Sign = Constants.signUncertainty;
				return x;
			}
			if (a.Sign == Constants.signZero) {
				if (b > Constants.ulong0 || b < Constants.ulong0) {
					x.Sign = Constants.signZero;
					return x;
				}
			}
			ulong r = Constants.ulong0;
			// a is left-aligned first, so block 0 holds the leading digits and the quotient fills
			// all nBody blocks with significant digits.
			Real xa = new Real (a);
			Real.AlignLeft (xa);
			Real quotient = new Real (xa);
			ulong x1;
			int p = Constants.int0;
			// If the top block is at least b, the first quotient block comes from it alone.
			// Otherwise the top two blocks are combined into one dividend, and Exponent drops by
			// nBaseE because the first quotient block then stands one block lower. Either way each
			// quotient block stays below ulBase.
			if (xa.Body [Constants.int0] >= b) {
				x1 = xa.Body [p];
				p ++;
			} else {
				x1 = xa.Body [p] * Constants.ulBase + xa.Body [p + Constants.int1];
				p += 2;
				quotient.Exponent -= Constants.nBaseE;
			}
			// Each step sets a quotient block to x1 / b and carries the remainder r, times ulBase,
			// into the next dividend with the next body block. Once the body runs out, zeros are
			// fed in, so a nonzero remainder keeps producing fraction blocks. Top block 7 and b =
			// 2 give quotient block 3, remainder 1, and a next dividend of ulBase plus the next
			// block.
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				quotient.Body [i] = x1 / b;
				r = x1 - (quotient.Body [i] * b);
				if (p < Constants.nBody) {
					x1 = (r * Constants.ulBase) + xa.Body [p];
				} else {
					x1 = r * Constants.ulBase;
				}
				p ++;
			}
			return quotient;
		}
		
		/// <summary>
		/// Division through a reciprocal series. Both operands are made positive, and every scaling
		/// step is applied to both. With w = z - y made a fraction, 1 / (1 - w) is summed as 1 + w
		/// + w^2 + ... and multiplied by the equally scaled dividend. The result sign is the
		/// product of the operands' sign codes.
		/// </summary>
		public static Real operator / (Real a, Real b)
		{
			// Common division operator x / y: Real/Real
			Real x = new Real ();
			if (a.Sign == Constants.signNaN || b.Sign == Constants.signNaN) {
				x.Sign = Constants.signNaN;
				return x;
			}
			if (a.Sign == Constants.signUncertainty || b.Sign == Constants.signUncertainty) {
				x.Sign = Constants.signUncertainty;
				return x;
			}
			// Infinity over infinity and zero over zero are undetermined. Infinity over a finite
			// value is infinity, a finite value over infinity is zero, and a nonzero value over
			// zero is infinity.
			if (a.Sign == Constants.signInfinity && b.Sign == Constants.signInfinity) {
				x.Sign = Constants.signUncertainty;
				return x;
			}
			if (a.Sign == Constants.signZero && b.Sign == Constants.signZero) {
				x.Sign = Constants.signUncertainty;
				return x;
			}
			if (a.Sign == Constants.signInfinity) {
				if (b.Sign == Constants.signPlus || b.Sign == Constants.signMinus || b.Sign == Constants.signZero) {
					x.Sign = Constants.signInfinity;
					return x;
				}
			}
			if (b.Sign == Constants.signInfinity) {
				if (a.Sign == Constants.signPlus || a.Sign == Constants.signMinus || a.Sign == Constants.signZero) {
					x.Sign = Constants.signZero;
					return x;
				}
			}
			if (a.Sign == Constants.signZero) {
				if (b.Sign == Constants.signPlus || b.Sign == Constants.signMinus || b.Sign == Constants.signInfinity) {
					x.Sign = Constants.signZero;
					return x;
				}
			}
			if (b.Sign == Constants.signZero) {
				if (a.Sign == Constants.signPlus || a.Sign == Constants.signMinus || a.Sign == Constants.signInfinity) {
					x.Sign = Constants.signInfinity;
					return x;
				}
			}
			Real xa = new Real (a);
			Real ya = new Real (b);
			Real.AlignLeft (xa);
			Real.AlignLeft (ya);
			x.Sign = xa.Sign * ya.Sign;
			Real.Abs (xa, xa);
			Real.Abs (ya, ya);
			Real x0 = new Real (xa);
			int sign = x.Sign;
			Real y = new Real (ya);
			Real y0 = new Real (ya);
			// scaleexp is subtracted from the exponents of both y and x0. Shifting dividend and
			// divisor by the same power of ten leaves the quotient unchanged, and each multiply
			// and divide that follows is likewise applied to both.
			int scaleexp = y.Exponent + Constants.nPrecisionShow;
			y.Exponent -= scaleexp;
			x0.Exponent -= scaleexp;
			if (y0.Body [Constants.int0] <= 9999UL) {
				y = y * Constants.ulongE4;
				x0 = x0 * Constants.ulongE4;
			}
			// Dividing both by y's leading block yi leaves y with a leading block of one. The
			// divide and multiply pair after it also goes to both values, so x0 / y keeps its
			// value.
			ulong yi = y.Body [Constants.int0];
			Real.DivideRealByUlong (y, y, yi);
			Real.DivideRealByUlong (x0, x0, yi);
			Real.DivideRealByUlong (y, y, Constants.ulongE4);
			y = y * 9999UL;
			Real.DivideRealByUlong (x0, x0, Constants.ulongE4);
			x0 = x0 * 9999UL;
			// z is realOne, left-aligned and placed one block above y's exponent. w = z - y is the
			// gap that the series expands on.
			Real z = new Real (Constants.realOne);
			Real.AlignLeft (z);
			z.Exponent = y.Exponent + Constants.nBaseE;
			Real w = new Real (z - y);
			Real.AlignLeft (w);
			Real.AlignLeft (x0);
			// e sets w's exponent to -(nBaseE * nBody) after left alignment, making w a fraction
			// for the series. x0 gets the same shift so the two stay in step.
			int e = -(Constants.nBaseE * Constants.nBody) - w.Exponent;
			w.Exponent += e;
			x0.Exponent += e;
			Real n = new Real (w);
			Real c = new Real (Constants.realPrecisionForDividing);
			Real sum = new Real (Constants.realOne);
			// Each pass adds the current term n to sum and multiplies n by w, so sum runs through
			// 1 + w + w^2 + ...; the loop ends once a term is no larger than
			// realPrecisionForDividing, which needs w below one.
			while (n > c) {
				Real.Add (sum, sum, n);
				Real.Multiply (n, n, w);
			}
			// realOneForRounding is added to the series sum before it multiplies x0, the scaled
			// dividend, to give the quotient's magnitude.
			Real rr = new Real (sum + Constants.realOneForRounding);
			Real.Multiply (x, x0, rr);
			// The product of the magnitudes is positive, so the sign computed earlier from the
			// operands is put back.
			x.Sign = sign;
			return x;
		}

		/// <summary>
		/// Remainder as a - floor(a / b) * b, so 7 % 3 is 7 - 2 * 3 = 1 and -7 % 3 is -7 - (-3) * 3
		/// = 2. When the quotient comes out a hair below a whole number, as 6 / 3 giving 1.999...,
		/// s ends up almost b. A distance from b below RealPracticalZero is then treated as a zero
		/// remainder.
		/// </summary>
		public static Real operator % (Real a, Real b)
		{
			// Common modulus operator x % y
			Real z = new Real (a / b);
			Real d = Real.Floor (z);
			Real p = new Real (d * b);
			Real s = new Real (a - p);
			Real absS = new Real (b - s);
			Real.Abs (absS, absS);
			if (absS < Constants.RealPracticalZero) {
				return new Real ();
			} else {
				return s;
			}
		}

		/// <summary>
		/// Truncates toward zero into x. Special codes set only x.Sign and leave x's body and
		/// exponent as they were, and zero passes through unchanged. For finite values the copy is
		/// left-aligned, the first h = (nPrecision + Exponent) / nBaseE blocks are kept and the
		/// rest cleared. An Exponent at or below -nPrecision keeps nothing and gives realZero.
		/// </summary>
		public static void IntegerPart (Real x, Real a)
		{
			// Print integer part of a real number
			Real tempA = new Real (a);
			if (a.Sign == Constants.signNaN) {
				x.Sign = Constants.signNaN;
				return;
			}
			if (a.Sign == Constants.signUncertainty) {
				x.Sign = Constants.signUncertainty;
				return;
			}
			if (a.Sign == Constants.signInfinity) {
				x.Sign = Constants.signInfinity;
				return;
			}
			if (tempA.Sign == Constants.signMinus || tempA.Sign == Constants.signPlus) {
				Real.AlignLeft (tempA);
				if (tempA.Exponent > -Constants.nPrecision) {
					int h = (Constants.nPrecision + tempA.Exponent) / Constants.nBaseE;
					if (h < Constants.nBody) {
						for (int i = h; i < Constants.nBody; i ++) {
							tempA.Body [i] = Constants.ulong0;
						}
					}
				} else {
					Real.RealFromReal (tempA, Constants.realZero);
				}
			}
			Real.RealFromReal (x, tempA);
		}
		
		/// <summary>
		/// Truncation through IntegerPart: -2.5 gives -2, which differs from the input and is
		/// lowered to -3. Positive and whole negative values keep the truncated value.
		/// </summary>
		public static Real Floor (Real a)
		{
			// Floor Operation
			Real x = new Real ();
			Real.IntegerPart (x, a);
			// For negative input that is not whole the truncated value is lowered by one to give
			// floor.
			if (a.Sign == Constants.signMinus && x != a) {
				Real y = new Real (x - Constants.realOne);
				return y;
			}
			return x;
		}

		/// <summary>
		/// Writes into x the factorial of a's integer part: y starts at one and is multiplied by n,
		/// n - 1, down to 2, so 4.7 gives 4 * 3 * 2 = 24. An integer part of one or less, zero and
		/// negatives included, leaves one, and infinity gives the undetermined code.
		/// </summary>
		public static void Factorial (Real x, Real a)
		{
			if (a.Sign == Constants.signNaN) {
				x.Sign = Constants.signNaN;
				return;
			}
			if (a.Sign == Constants.signUncertainty) {
				x.Sign = Constants.signUncertainty;
				return;
			}
			if (a.Sign == Constants.signInfinity) {
				x.Sign = Constants.signUncertainty;
				return;
			}
			Real n = new Real ();
			Real y = new Real (Constants.realOne);
			Real.IntegerPart (n, a);
			if (n > Constants.realOne) {
				for (; n > Constants.realOne; n --) {
					Real.Multiply (y, y, n);
				}
			}
			Real.RealFromReal (x, y);
		}

		/// <summary>
		/// c receives a + b. The sum is built in a separate Real first, so c may be the same object
		/// as a or b. The copy also keeps c from sharing the operand that + returns when one side
		/// is zero.
		/// </summary>
		public static void Add (Real c, Real a, Real b)
		{
			// Adding arithmetic for a + b operation. x=a+b
			Real xc = new Real (a + b);
			Real.RealFromReal (c, xc);
		}
		
		/// <summary>
		/// Same pattern as Add: the difference is built in a new Real and then copied, so c may be
		/// a or b.
		/// </summary>
		public static void Subtract (Real c, Real a, Real b)
		{
			// Subtraction arithmetic for a - b operation. x=a-b
			Real xc = new Real (a - b);
			Real.RealFromReal (c, xc);
		}

		/// <summary>
		/// In-place sign flip; zero and the special codes are left as they are.
		/// </summary>
		public static void ChangeSign (Real a)
		{
			// Minus operator for Real class
			if (a.Sign == Constants.signPlus) {
				a.Sign = Constants.signMinus;
				return;
			}
			if (a.Sign == Constants.signMinus) {
				a.Sign = Constants.signPlus;
				return;
			}
		}
		
		/// <summary>
		/// The product is built in a new Real before it is copied, so c may be a or b, as
		/// Factorial's Multiply(y, y, n) uses.
		/// </summary>
		public static void Multiply (Real c, Real a, Real b)
		{
			// Common multiplicaiton operator y = x * b: Real*Real (c = a * b)
			Real xc = new Real (a * b);
			Real.RealFromReal (c, xc);
		}
		
		/// <summary>
		/// The quotient is built in a new Real before it is copied, so c may be a or b.
		/// </summary>
		public static void Divide (Real c, Real a, Real b)
		{
			// Common division operator x = a / b: Real/Real
			Real xc = new Real (a / b);
			Real.RealFromReal (c, xc);
		}

		/// <summary>
		/// The quotient is built in a new Real before it is copied, so c may be x itself, as
		/// operator / does when it scales its operands.
		/// </summary>
		public static void DivideRealByUlong (Real c, Real x, ulong y)
		{
			// Real/ulong division
			Real xc = new Real (x / y);
			Real.RealFromReal (c, xc);
		}

		/// <summary>
		/// A negative divisor is replaced by its magnitude, and the quotient is negated before it
		/// is copied into c.
		/// </summary>
		public static void DivideRealByLong (Real c, Real x, long y)
		{
			// Real/long division
			if (y >= 0L) {
				ulong yy = (ulong)y;
				Real xc = new Real (x / yy);
				Real.RealFromReal (c, xc);
			} else {
				ulong yz = (ulong)-y;
				Real xc = new Real (x / yz);
				Real.RealFromReal (c, -xc);
			}
		}

		/// <summary>
		/// Shifts blocks toward index 0 until the top block is nonzero, lowering Exponent by nBaseE
		/// per block so the value is unchanged. A three-block body 0, 0, 12 at Exponent 0 becomes
		/// 12, 0, 0 at Exponent -2 * nBaseE. The early returns matter: on an all-zero body the loop
		/// would never end, and special codes are not touched.
		/// </summary>
		public static void AlignLeft (Real x)
		{
			// Align to left
			if (x.Sign != Constants.signPlus && x.Sign != Constants.signMinus) {
				return;
			}
			bool isZero = true;
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				if (x.Body [i] > Constants.ulong0) {
					isZero = false;
				}
			}
			if (isZero == true) {
				return;
			}
			while (x.Body [Constants.int0] == Constants.ulong0) {
				for (int i = Constants.int0; i < Constants.nBody - Constants.int1; i ++) {
					x.Body [i] = x.Body [i + Constants.int1];
				}
				x.Body [Constants.nBody - Constants.int1] = Constants.ulong0;
				x.Exponent -= Constants.nBaseE;
			}
		}

		/// <summary>
		/// Shifts blocks toward the last index until the lowest block is nonzero, raising Exponent
		/// by nBaseE per block. Only zero blocks leave the end, so no digits are lost, and the zero
		/// check keeps the loop from running forever.
		/// </summary>
		public static void AlignRight (Real x)
		{
			// Align to right
			if (x.Sign != Constants.signPlus && x.Sign != Constants.signMinus) {
				return;
			}
			bool isZero = true;
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				if (x.Body [i] > Constants.ulong0) {
					isZero = false;
				}
			}
			if (isZero == true) {
				return;
			}
			while (x.Body [Constants.nBody - Constants.int1] == Constants.ulong0) {
				for (int i = Constants.nBody - Constants.int1; i > Constants.int0; i --) {
					x.Body [i] = x.Body [i - Constants.int1];
				}
				x.Body [Constants.int0] = Constants.ulong0;
				x.Exponent += Constants.nBaseE;
			}
		}

		/// <summary>
		/// Works like AlignRight but stops once Exponent is no longer negative, so only zero blocks
		/// standing for fraction places are removed. With Exponent -2 * nBaseE and two zero low
		/// blocks it ends at Exponent 0, and a value already at Exponent 0 is left as it is.
		/// </summary>
		public static void AlignInteger (Real x)
		{
			// Align to right
			if (x.Sign != Constants.signPlus && x.Sign != Constants.signMinus) {
				return;
			}
			bool isZero = true;
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				if (x.Body [i] > Constants.ulong0) {
					isZero = false;
				}
			}
			if (isZero == true) {
				return;
			}
			while (x.Body [Constants.nBody - Constants.int1] == Constants.ulong0 && x.Exponent < Constants.int0) {
				for (int i = Constants.nBody - Constants.int1; i > Constants.int0; i --) {
					x.Body [i] = x.Body [i - Constants.int1];
				}
				x.Body [Constants.int0] = Constants.ulong0;
				x.Exponent += Constants.nBaseE;
			}
		}

		/// <summary>
		/// Reduces values at or above realTwoPi with %, which follows floor semantics. Values below
		/// it, negatives included, are returned unchanged.
		/// </summary>
		public static void AlignByTwoPi (Real x)
		{
			// Align by 2*pi
			Real r = new Real (x);
			if (r >= Constants.realTwoPi) {
				r = r % Constants.realTwoPi;
			}
			Real.RealFromReal (x, r);
		}

		/// <summary>
		/// Writes the sign code, every block formatted with sInternalFormat, and the exponent, each
		/// between its marker strings and all inside sRealStart and sRealEnd.
		/// RealFromStringInternal reads this layout back.
		/// </summary>
		public static string RealToStringInternal (Real x)
		{
			//	Converting real number to string (string = internal format)
			string tempb, tempx;
			int i;
			tempx = Constants.sRealStart + Constants.sSignStart + System.Convert.ToString (x.Sign) + Constants.sSignEnd
				+ Constants.sBodyStart;
			for (i = Constants.int0; i < Constants.nBody; i ++) {
				tempb = x.Body [i].ToString (Constants.sInternalFormat);
				tempx += tempb;
			}
			tempx = tempx + Constants.sBodyEnd + Constants.sExponentStart + System.Convert.ToString (x.Exponent) + Constants.sExponentEnd + Constants.sRealEnd;
			return tempx;
		}

		/// <summary>
		/// Parses the layout that RealToStringInternal writes. The outer markers are stripped when
		/// the first sSignStart.Length characters equal sRealStart, and the sign and exponent are
		/// read between their markers. The body text is re-split from the right into
		/// nBaseE-character chunks, so it matches the written blocks when sInternalFormat writes
		/// each block as nBaseE digits.
		/// </summary>
		public static void RealFromStringInternal (Real x, string s)
		{
			//	Converting a string (internal format) to real number
			string ss = s.Substring (Constants.int0, Constants.sSignStart.Length);
			if (ss == Constants.sRealStart) {
				s = s.Substring (Constants.sRealStart.Length);
				s = s.Substring (Constants.int0, s.Length - Constants.sRealEnd.Length);
			}
			int iStart = s.IndexOf (Constants.sSignStart) + Constants.sSignStart.Length;
			int iEnd = s.IndexOf (Constants.sSignEnd) - iStart;
			string tmp = s.Substring (iStart, iEnd);
			x.Sign = System.Convert.ToInt32 (tmp);
			
			iStart = s.IndexOf (Constants.sExponentStart) + Constants.sExponentStart.Length;
			iEnd = s.IndexOf (Constants.sExponentEnd) - iStart;
			tmp = s.Substring (iStart, iEnd);
			x.Exponent = System.Convert.ToInt32 (tmp);
			
			iStart = s.IndexOf (Constants.sBodyStart) + Constants.sBodyStart.Length;
			iEnd = s.IndexOf (Constants.sBodyEnd) - iStart;
			string tempC = s.Substring (iStart, iEnd);
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				string tmp2;
				if (tempC.Length > Constants.nBaseE) {
					tmp2 = tempC.Substring (tempC.Length - Constants.nBaseE);
					tempC = tempC.Substring (Constants.int0, tempC.Length - Constants.nBaseE);
					x.Body [Constants.nBody - i - Constants.int1] = System.Convert.ToUInt64 (tmp2);
					} else if (tempC.Length > Constants.int0) {
					x.Body [Constants.nBody - i - Constants.int1] = System.Convert.ToUInt64 (tempC);
					tempC = Constants.sEmpty;
					} else {
					x.Body [Constants.nBody - i - Constants.int1] = Constants.ulong0;
				}
			}
		}

		/// <summary>
		/// Gives the sign and the body digits with leading zeros removed after the sign. The
		/// exponent is not applied, so the digits appear as the body holds them. Zero and the
		/// special codes map to their fixed strings.
		/// </summary>
		public static string RealToStringInteger (Real x)
		{
			// Display integer part of a real number
			string tempb, tempx = Constants.sEmpty;
			if (x.Sign == Constants.signInfinity) {
				return Constants.sInfinity;
			}
			if (x.Sign == Constants.signUncertainty) {
				return Constants.sUncertainty;
			}
			if (x.Sign == Constants.signNaN) {
				return Constants.sNaN;
			}
			if (x.Sign == Constants.signZero) {
				return Constants.sZero;
			}
			if (x.Sign == Constants.signPlus) {
				tempx = Constants.sPlus;
			}
			if (x.Sign == Constants.signMinus) {
				tempx = Constants.sMinus;
			}
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				tempb = x.Body [i].ToString (Constants.sInternalFormat);
				tempx += tempb;
			}
			// Index 0 holds the sign character, so zeros are taken out at index 1, one at a time.
			while (tempx.Substring (Constants.int1, Constants.int1) == Constants.sZero) {
				tempx = tempx.Substring (Constants.int0, Constants.int1) + tempx.Substring (2);
			}
			return tempx;
		}

		/// <summary>
		/// Raw form: the sign, every block as sInternalFormat writes it with leading zeros kept,
		/// then sE and the exponent, so the string reads as body times ten to Exponent.
		/// </summary>
		public static string RealToString (Real x)
		{
			//	Converting real number to string (string > user format)
			string tempb, tempx = Constants.sEmpty;
			if (x.Sign == Constants.signInfinity) {
				return Constants.sInfinity;
			}
			if (x.Sign == Constants.signUncertainty) {
				return Constants.sUncertainty;
			}
			if (x.Sign == Constants.signNaN) {
				return Constants.sNaN;
			}
			if (x.Sign == Constants.signZero) {
				return Constants.sZero;
			}
			if (x.Sign == Constants.signPlus) {
				tempx = Constants.sPlus;
			}
			if (x.Sign == Constants.signMinus) {
				tempx = Constants.sMinus;
			}
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				tempb = x.Body [i].ToString (Constants.sInternalFormat);
				tempx += tempb;
			}
			tempx = tempx + Constants.sE + System.Convert.ToString (x.Exponent);
			return tempx;
		}

		/// <summary>
		/// Strips leading zeros after the sign and puts the separator after the first digit; the
		/// exponent grows by the number of digits that moved behind the separator. Digits +120 with
		/// Exponent -2 give lent 2 and exps 0, so the result is +1.20 followed by sE and 0.
		/// </summary>
		public static string RealToScientific (Real x)
		{
			//	Converting real number to scientific format x.yyye+zz
			int lent;
			int exps = x.Exponent;
			string tempb, temps = Constants.sEmpty;
			if (x.Sign == Constants.signInfinity) {
				return Constants.sInfinity;
			}
			if (x.Sign == Constants.signUncertainty) {
				return Constants.sUncertainty;
			}
			if (x.Sign == Constants.signNaN) {
				return Constants.sNaN;
			}
			if (x.Sign == Constants.signZero) {
				return Constants.sZero;
			}
			if (x.Sign == Constants.signPlus) {
				temps = Constants.sPlus;
			}
			if (x.Sign == Constants.signMinus) {
				temps = Constants.sMinus;
			}
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				tempb = x.Body [i].ToString (Constants.sInternalFormat);
				temps += tempb;
			}
			while (temps.Substring (Constants.int1, Constants.int1) == Constants.sZero) {
				temps = temps.Substring (Constants.int0, Constants.int1) + temps.Substring (2);
			}
			// Move decimal point and count exponent
			lent = temps.Length - 2;
			exps += lent;
			temps = temps.Substring (Constants.int0, 2) + Constants.sDot + temps.Substring (2);
			temps = temps + Constants.sE + System.Convert.ToString (exps);
			return temps;
		}

		/// <summary>
		/// Uses the layout of RealToScientific, cut to nPrecisionShow + 2 characters: the sign, the
		/// first digit, the separator and nPrecisionShow - 1 further digits. The cut is rounded
		/// half up on the first cut digit. scires, the exponent text of the unrounded result, is
		/// used when no rounding happens. A round-up rebuilds the number and formats it again,
		/// since a carry can change the exponent.
		/// </summary>
		public static string RealToScientificRound (Real x)
		{
			//	Converting real number to scientific format with rounding
			int lent;
			int exps = x.Exponent;
			string tempb, tempre, scires, temps = Constants.sEmpty;
			if (x.Sign == Constants.signInfinity) {
				return Constants.sInfinity;
			}
			if (x.Sign == Constants.signUncertainty) {
				return Constants.sUncertainty;
			}
			if (x.Sign == Constants.signNaN) {
				return Constants.sNaN;
			}
			if (x.Sign == Constants.signZero) {
				return Constants.sZero;
			}
			scires = Real.RealToScientific (x);
			scires = scires.Substring (scires.IndexOf (Constants.sE));
			// AlignLeft on the copy moves only zero blocks, so once leading zeros are stripped the
			// leading digits match the unaligned number; exps is recomputed from the aligned
			// exponent.
			Real xa = new Real (x);
			Real.AlignLeft (xa);
			if (xa.Sign == Constants.signPlus) {
				temps = Constants.sPlus;
			}
			if (xa.Sign == Constants.signMinus) {
				temps = Constants.sMinus;
			}
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				tempb = xa.Body [i].ToString (Constants.sInternalFormat);
				temps += tempb;
			}
			while (temps.Substring (Constants.int1, Constants.int1) == Constants.sZero) {
				temps = temps.Substring (Constants.int0, Constants.int1) + temps.Substring (2);
			}
			// Move decimal point and count exponent
			lent = temps.Length - 2;
			exps += lent;
			temps = temps.Substring (Constants.int0, 2) + Constants.sDot + temps.Substring (2);	
			if(temps.Length > Constants.nPrecisionShow + 2)
			{
				tempb = temps.Substring(Constants.nPrecisionShow + 2);
				temps = temps.Substring(Constants.int0, Constants.nPrecisionShow + 2);
				tempre = tempb.Substring (Constants.int0, Constants.int1);
				if (tempre == Constants.sFive || tempre == Constants.sSix 
			        || tempre == Constants.sSeven || tempre == Constants.sEight || tempre == Constants.sNine) 
				{
					// The cut mantissa, text of the form d.ddd, is parsed back into a Real, and
					// ulong10 is added in its lowest block at its exponent. Adding exps to the
					// exponent restores the magnitude before the recursive call formats the value
					// and rounds again if needed.
					Real xx = new Real (temps);
					Real yy = new Real ();
					yy.Sign = xx.Sign;
					yy.Exponent = xx.Exponent;
					yy.Body [Constants.nBody - Constants.int1] = Constants.ulong10;
					Real xr = xx + yy;
					xr.Exponent += exps;
					temps = RealToScientificRound (xr);
					return temps;
				}
				else
				{
					temps = temps + scires;
					return temps;
				}			
			}
			else
			{
				temps = temps + scires;
				return temps;
			}
		}

		/// <summary>
		/// Chooses a parser by shape. Empty text gives zero. Text longer than 16 characters
		/// starting with &lt; goes to the internal format, and text longer than 17 starting with
		/// +&lt; or -&lt; drops the sign character, parses the rest, and flips the sign for -&lt;.
		/// Everything else goes through the decimal string constructor and is then copied into x.
		/// </summary>
		public static void RealFromString (Real x, string s)
		{
			//	Converting string to real number
			if (s.Length == 0) {
				Real.RealFromReal (x, Constants.realZero);
				return;
			}
			string z = s.Substring (Constants.int0, Constants.int1);
			if (s.Length > 16 && z == "<") {
				Real.RealFromStringInternal (x, s);
				return;
			}
			if (s.Length > 17) {
				string y = s.Substring (Constants.int0, 2);
				if (y == "+<") {
					s = s.Substring (Constants.int1);
					Real.RealFromStringInternal (x, s);
					return;
				} else if (y == "-<") {
					s = s.Substring (Constants.int1);
					Real.RealFromStringInternal (x, s);
					Real.ChangeSign (x);
					return;
				}
			}
			Real xx = new Real (s);
			Real.RealFromReal (x, xx);
		}

		/// <summary>
		/// Sets the sign from number's sign and puts the magnitude in the last block with Exponent
		/// 0; System.Math.Abs throws OverflowException for int.MinValue.
		/// </summary>
		public static void RealFromInt (Real x, int number)
		{
			// Makes real number from int
			if (number < Constants.int0) {
				x.Sign = Constants.signMinus;
			}
			if (number == Constants.int0) {
				x.Sign = Constants.signZero;
			}
			if (number > Constants.int0) {
				x.Sign = Constants.signPlus;
			}
			for (int i = Constants.int0; i < Constants.nBody - Constants.int1; i ++) {
				x.Body [i] = Constants.ulong0;
			}
			x.Body [Constants.nBody - Constants.int1] = (ulong)System.Math.Abs (number);
			x.Exponent = Constants.int0;
		}

		/// <summary>
		/// Same as RealFromInt for long; System.Math.Abs throws OverflowException for
		/// long.MinValue.
		/// </summary>
		public static void RealFromLong (Real x, long number)
		{
			// Makes real number from long
			if (number < 0L) {
				x.Sign = Constants.signMinus;
			}
			if (number == 0L) {
				x.Sign = Constants.signZero;
			}
			if (number > 0L) {
				x.Sign = Constants.signPlus;
			}
			for (int i = Constants.int0; i < Constants.nBody - Constants.int1; i ++) {
				x.Body [i] = Constants.ulong0;
			}
			x.Body [Constants.nBody - Constants.int1] = (ulong)System.Math.Abs (number);
			x.Exponent = Constants.int0;
		}

		/// <summary>
		/// Zero gives signZero and any other value signPlus; the value goes whole into the last
		/// block with Exponent 0.
		/// </summary>
		public static void RealFromUlong (Real x, ulong number)
		{
			// Makes real number from ulong
			if (number < Constants.ulong0) {
				x.Sign = Constants.signMinus;
			}
			if (number == Constants.ulong0) {
				x.Sign = Constants.signZero;
			}
			if (number > Constants.ulong0) {
				x.Sign = Constants.signPlus;
			}
			for (int i = Constants.int0; i < Constants.nBody - Constants.int1; i ++) {
				x.Body [i] = Constants.ulong0;
			}
			x.Body [Constants.nBody - Constants.int1] = number;
			x.Exponent = Constants.int0;
		}
		
		/// <summary>
		/// Overwrites every field of x from a, copying the blocks one by one so the two do not
		/// share an array afterwards; x may be a itself.
		/// </summary>
		public static void RealFromReal (Real x, Real a)
		{
			// Copies real number to another
			x.Sign = a.Sign;
			for (int i = Constants.int0; i < Constants.nBody; i ++) {
				x.Body [i] = a.Body [i];
			}
			x.Exponent = a.Exponent;
		}

		/// <summary>
		/// Goes through double.ToString with the current culture and then RealFromString, so the
		/// result has the digits ToString prints, not the double's exact binary value.
		/// </summary>
		public static void RealFromDouble (Real x, double a)
		{
			// Makes real number from double through string
			string s = a.ToString ();
			Real.RealFromString (x, s);
		}
		
		/// <summary>
		/// Copies a into x and turns minus into plus, leaving every other code as it is. x may be
		/// the same object as a, as operator / uses.
		/// </summary>
		public static void Abs (Real x, Real a) 
		{
			// Absolute value operation for Real class
			Real.RealFromReal (x, a);
			if (x.Sign == Constants.signMinus) {
				x.Sign = Constants.signPlus;
			}
		}
	}
}
