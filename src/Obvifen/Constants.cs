/*
 * Collects fixed read-only values: powers of ten in ulong, int and long, the settings for numbers
 * held as chunks of nine decimal digits, text markers and special-value strings, and ready-made
 * Real values such as π, e, ln 2 and ln 10. These fields keep one digit layout: five 10^9 chunks
 * of nine digits give 45 digits. That 45 is both nPrecision and the width of every body in the
 * sinternal strings. Static field initializers run top to bottom in the text, so derived fields
 * such as the marker-built strings and realTwoPi need the fields they read to be declared above
 * them.
 */
using System.Globalization;

namespace Obvifen
{
	/// <summary>
	/// A struct with only static members: an instance carries no state, so every value is reached
	/// through the type name.
	/// </summary>
	public struct Constants
	{
		// ulong		
		public static readonly ulong ulong0 = 0UL;
		public static readonly ulong ulong1 = 1UL;
		public static readonly ulong ulong10 = 10UL;
		/// <summary>
		/// ulongE18 is the largest power of ten kept here; 10^18 still fits in ulong, whose
		/// maximum is about 1.8 x 10^19.
		/// </summary>
		public static readonly ulong ulongE2 = 100UL;
		public static readonly ulong ulongE3 = 1000UL;
		public static readonly ulong ulongE4 = 10000UL;
		public static readonly ulong ulongE5 = 100000UL;
		public static readonly ulong ulongE6 = 1000000UL;
		public static readonly ulong ulongE7 = 10000000UL;
		public static readonly ulong ulongE8 = 100000000UL;
		public static readonly ulong ulongE9 = 1000000000UL;
		public static readonly ulong ulongE10 = 10000000000UL;
		public static readonly ulong ulongE11 = 100000000000UL;
		public static readonly ulong ulongE12 = 1000000000000UL;
		public static readonly ulong ulongE13 = 10000000000000UL;
		public static readonly ulong ulongE14 = 100000000000000UL;
		public static readonly ulong ulongE15 = 1000000000000000UL;
		public static readonly ulong ulongE16 = 10000000000000000UL;
		public static readonly ulong ulongE17 = 100000000000000000UL;
		public static readonly ulong ulongE18 = 1000000000000000000UL;
		
		// int
		public static readonly int int0 = 0;
		public static readonly int int1 = 1;
		public static readonly int int10 = 10;
		public static readonly int intE2 = 100;
		public static readonly int intE3 = 1000;
		public static readonly int intE4 = 10000;
		public static readonly int intE5 = 100000;
		public static readonly int intE6 = 1000000;
		public static readonly int intE7 = 10000000;
		public static readonly int intE8 = 100000000;
		/// <summary>
		/// intE9 is the largest power of ten that fits in int, whose maximum is about 2.1 x 10^9;
		/// 10^10 would overflow.
		/// </summary>
		public static readonly int intE9 = 1000000000;
		
		// number of 1e9 plus sign
		public static readonly int nBody = 5;
		// number of 1e9 excluded sign
		public static readonly int nBase = 1000000000;
		// power 1e9 in precision
		public static readonly int nBaseE = 9;
		// exponent defined
		public static readonly int nPrecision = 45;
		// show
		public static readonly int nPrecisionShow = 36;
		
		// long
		public static readonly long long1 = 1L;
		/// <summary>
		/// These mirror the int values as long, so arithmetic with them runs in 64 bits; for
		/// example 3 * longE9 gives 3 x 10^9, while 3 * intE9 overflows int.
		/// </summary>
		public static readonly long long10 = 10L;
		public static readonly long longE2 = 100L;
		public static readonly long longE3 = 1000L;
		public static readonly long longE4 = 10000L;
		public static readonly long longE5 = 100000L;
		public static readonly long longE6 = 1000000L;
		public static readonly long longE7 = 10000000L;
		public static readonly long longE8 = 100000000L;
		public static readonly long longE9 = 1000000000L;
		
		// number of 1e9 plus sign
		public static readonly long nlongBody = 5L;
		// number of 1e9 excluded sign
		public static readonly long nlongBase = 1000000000L;
		// power 1e9 in precision
		public static readonly long nlongBaseE = 9L;
		// exponent defined
		public static readonly long nlongPrecision = 45L;
		// show
		public static readonly long nlongPrecisionShow = 36L;
		
		// ulong
		public static readonly ulong ulBaseE = 9UL;
		/// <summary>
		/// ulBase equals 10^ulBaseE, the same 10^9 chunk size as nBase and nlongBase, expressed as
		/// ulong.
		/// </summary>
		public static readonly ulong ulBase = 1000000000UL;
		/// <summary>
		/// ulRoundSection is exactly half of ulBase: 10^9 / 2 = 5 x 10^8.
		/// </summary>
		public static readonly ulong ulRoundSection = 500000000UL;
		
		// string		
		public static readonly string sPlus = "+";
		public static readonly string sMinus = "-";
		public static readonly string sNaN = "NaN";
		public static readonly string sInfinity = "Infinity";
		public static readonly string sUncertainty = "Uncertainty";
		public static readonly string sE = "E";
		/// <summary>
		/// The separator comes from the current culture once, when the static fields initialize.
		/// Under a culture that uses a comma it is ",". A later culture change does not update it.
		/// </summary>
		public static readonly string sDot = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
		public static readonly string sZero = "0";
		public static readonly string sOne = "1";
		public static readonly string sTwo = "2";
		public static readonly string sThree = "3";
		public static readonly string sFour = "4";
		public static readonly string sFive = "5";
		public static readonly string sSix = "6";
		public static readonly string sSeven = "7";
		public static readonly string sEight = "8";
		public static readonly string sNine = "9";
		public static readonly string sTen = "10";
		public static readonly string sEmpty = "";
		
		/// <summary>
		/// "D9" pads an integer to nine digits with leading zeros, one full 10^9 chunk; for example
		/// 42.ToString("D9") gives "000000042".
		/// </summary>
		public static readonly string sInternalFormat = "D9";
		
		/// <summary>
		/// Start and end tags wrap a whole Real and its sign, body and exponent parts in the text
		/// form built by the sinternal strings below.
		/// </summary>
		public static readonly string sRealStart = "<R";
		public static readonly string sRealEnd = "R>";
		public static readonly string sSignStart = "<S";
		public static readonly string sSignEnd = "S>";
		public static readonly string sBodyStart = "<B";
		public static readonly string sBodyEnd = "B>";
		public static readonly string sExponentStart = "<E";
		public static readonly string sExponentEnd = "E>";
		
		/// <summary>
		/// The body is 10+10+10+10+5 = 45 digits, which equals nPrecision and nBody (5) chunks of
		/// nBaseE (9) digits. The full layout is &lt;R&lt;S0S&gt;&lt;B...B&gt;&lt;E0E&gt;R&gt;.
		/// </summary>
		public static readonly string sinternalZero = 
			Constants.sRealStart + 
			Constants.sSignStart + "0" + Constants.sSignEnd + 
			Constants.sBodyStart + "0000000000"+ "0000000000" + "0000000000" + "0000000000" + "00000" + Constants.sBodyEnd + 
			Constants.sExponentStart + "0" + Constants.sExponentEnd + 
			Constants.sRealEnd;
		
		/// <summary>
		/// This string differs from sinternalOne only in its sign field, "-1". The body holds just
		/// the magnitude, ending in digit 1, so the sign is stored apart from the digits.
		/// </summary>
		public static readonly string sinternalMinusOne = 
			Constants.sRealStart + 
			Constants.sSignStart + "-1" + Constants.sSignEnd + 
			Constants.sBodyStart + "0000000000"+ "0000000000" + "0000000000" + "0000000000" + "00001" + Constants.sBodyEnd + 
			Constants.sExponentStart + "0" + Constants.sExponentEnd + 
			Constants.sRealEnd;
		
		public static readonly string sinternalOne = 
			Constants.sRealStart + 
			Constants.sSignStart + "1" + Constants.sSignEnd + 
			Constants.sBodyStart + "0000000000"+ "0000000000" + "0000000000" + "0000000000" + "00001" + Constants.sBodyEnd + 
			Constants.sExponentStart + "0" + Constants.sExponentEnd + 
			Constants.sRealEnd;
		
		/// <summary>
		/// Infinity, Uncertainty and NaN share an all-zero body and exponent 0. Only their sign
		/// codes 2, 3 and 4 tell them apart, the same codes as signInfinity, signUncertainty and
		/// signNaN.
		/// </summary>
		public static readonly string sinternalInfinity = 
			Constants.sRealStart + 
			Constants.sSignStart + "2" + Constants.sSignEnd + 
			Constants.sBodyStart + "0000000000"+ "0000000000" + "0000000000" + "0000000000" + "00000" + Constants.sBodyEnd + 
			Constants.sExponentStart + "0" + Constants.sExponentEnd + 
			Constants.sRealEnd;
		
		public static readonly string sinternalUncertainty =
			Constants.sRealStart + 
			Constants.sSignStart + "3" + Constants.sSignEnd + 
			Constants.sBodyStart + "0000000000"+ "0000000000" + "0000000000" + "0000000000" + "00000" + Constants.sBodyEnd + 
			Constants.sExponentStart + "0" + Constants.sExponentEnd + 
			Constants.sRealEnd;
		
		public static readonly string sinternalNaN = 
			Constants.sRealStart + 
			Constants.sSignStart + "4" + Constants.sSignEnd + 
			Constants.sBodyStart + "0000000000"+ "0000000000" + "0000000000" + "0000000000" + "00000" + Constants.sBodyEnd + 
			Constants.sExponentStart + "0" + Constants.sExponentEnd + 
			Constants.sRealEnd;
		
		// int
		public static readonly int signPlus = 1;
		/// <summary>
		/// Sign codes -1, 0 and 1 cover negative, zero and positive, and 2 to 4 mark the non-finite
		/// states; each matches the sign text in the sinternal strings.
		/// </summary>
		public static readonly int signMinus = -1;
		public static readonly int signZero = 0;
		public static readonly int signInfinity = 2;
		public static readonly int signUncertainty = 3;
		public static readonly int signNaN = 4;
		
		// Real
		public static readonly Real realOneForRounding = new Real("1E-36");
		public static readonly Real RealPracticalZero = new Real("1E-35");
		public static readonly Real realPrecisionForDividing = new Real("1E-37");
		public static readonly Real realPrecisionForLnLog = new Real("1E-45");
		public static readonly Real realTunePower1 = new Real("1E-31");
		public static readonly Real realTunePower2 = new Real("1E-35");
		public static readonly Real realTuneSinCos1 = new Real("1E-29");
		public static readonly Real realTuneAsin1 = new Real("1E-34");
		public static readonly Real realTuneSinMax = new Real("1E35");
		
		/// <summary>
		/// Small whole values are built through the Real int constructor rather than parsed from
		/// text.
		/// </summary>
		public static readonly Real realZero = new Real(0);
		public static readonly Real realOne = new Real(1);
		public static readonly Real realMinusOne = new Real(-1);
		public static readonly Real realTwo = new Real(2);
		public static readonly Real realThree = new Real(3);
		public static readonly Real realFour = new Real(4);
		public static readonly Real realFive = new Real(5);
		public static readonly Real realSix = new Real(6);
		public static readonly Real realSeven = new Real(7);
		public static readonly Real realEight = new Real(8);
		public static readonly Real realNine = new Real(9);
		public static readonly Real realTen = new Real(10);
		public static readonly Real realOneOverTen = new Real("0.1");
		public static readonly Real realFiveOverTen = new Real("0.5");
		public static readonly Real realSevenOverTen = new Real("0.7");

		/// <summary>
		/// realBase is the chunk size 10^9 as a Real, built from the int nBase.
		/// </summary>
		public static readonly Real realBase = new Real(nBase);
		
		/// <summary>
		/// π is written to far more digits than the 45-digit body holds; how the extra digits are
		/// dropped is left to the Real string constructor.
		/// </summary>
		public static readonly Real realPi = new Real("3.14159265358979323846264338327950288419716939937510582097494459230781640628620899862803482534211706798214808651328230664709384460955058223172535940812848111745028410270193852110555964462294895493038196");
		/// <summary>
		/// These values are computed with Real operators during initialization and read realTwo,
		/// realPi and realOne from earlier in the text. Moving them above those fields would make
		/// them read default values.
		/// </summary>
		public static readonly Real realTwoPi = new Real(realTwo * realPi);
		public static readonly Real realOneOverTwoPi = new Real(realOne / realTwoPi);
		public static readonly Real realPiOverTwo = new Real(realPi / realTwo);
		/// <summary>
		/// Evaluated left to right: 3 x π first, then divided by 2, giving about 4.712.
		/// </summary>
		public static readonly Real realThreePiOverTwo = new Real(realThree * realPi / realTwo );
		public static readonly Real realPiOverFour = new Real(realPi / realFour);
			
		/// <summary>
		/// realPiE2 through realPiE8 are π with the decimal point shifted 2, 4, 6 and 8 places,
		/// written as literals rather than computed; for example 314.159... = π x 10^2. Each
		/// matching Two field doubles its value.
		/// </summary>
		public static readonly Real realPiE2 = new Real("314.159265358979323846264338327950288419716939937510582097494459230781640628620899862803482534211706798214808651328230664709384460955058223172535940812848111745028410270193852110555964462294895493038196");
		public static readonly Real realTwoPiE2 = new Real(realTwo * realPiE2);
		
		public static readonly Real realPiE4 = new Real("31415.9265358979323846264338327950288419716939937510582097494459230781640628620899862803482534211706798214808651328230664709384460955058223172535940812848111745028410270193852110555964462294895493038196");
		public static readonly Real realTwoPiE4 = new Real(realTwo * realPiE4);
		
		public static readonly Real realPiE6 = new Real("3141592.65358979323846264338327950288419716939937510582097494459230781640628620899862803482534211706798214808651328230664709384460955058223172535940812848111745028410270193852110555964462294895493038196");
		public static readonly Real realTwoPiE6 = new Real(realTwo * realPiE6);
		
		public static readonly Real realPiE8 = new Real("314159265.358979323846264338327950288419716939937510582097494459230781640628620899862803482534211706798214808651328230664709384460955058223172535940812848111745028410270193852110555964462294895493038196");
		public static readonly Real realTwoPiE8 = new Real(realTwo * realPiE8);
		
		/// <summary>
		/// Euler's number e is given as a decimal literal, like ln 2 and ln 10 below.
		/// </summary>
		public static readonly Real realNumE = new Real("2.718281828459045235360287471352662497757247093699959574966967627724076630353547594571382178525166427427466391932003059921817413596629043572900334295260595630738132328627943490763233829880753195251019011573834187930702154089149");
		
		/// <summary>
		/// ln 2 and ln 10 are parsed directly from long literals rather than computed, so they do
		/// not depend on other Real fields being initialized first.
		/// </summary>
		public static readonly Real realLn2 = new Real("0.693147180559945309417232121458176568075500134360255254120680009493393621969694715605863326996418687542001481020570685733685520235758130557032670751635075961930727570828371435190307038623891673471123350");
		public static readonly Real realLn10 = new Real("2.302585092994045684017991454684364207601101488628772976033327900967572609677352480235997205089598298341967784042286248633409525465082806756666287369098781689482907208325554680843799894826233198528393505");

	}
}
