/*
 * Collects named char constants for symbols, box-drawing pieces, typographic punctuation and
 * invisible formatting characters, so that text output can use them by name instead of raw
 * escapes. The outer class holds most of them, and box-drawing pieces and superscript digits sit
 * in two nested classes. Each class holds only constants plus a static constructor that calls
 * ЄLibrary.Access. Because the fields are const, their values are copied into every assembly that
 * reads them when that assembly is built, so a changed value reaches another assembly only after
 * it is rebuilt.
 */
namespace ElementaryExtensions
{
    public static class ЄUnicode
    {
        /// <summary>
        /// Each nested class below repeats this constructor, since a nested class is initialized
        /// independently of the class that encloses it.
        /// </summary>
        static ЄUnicode()
        { // I'm needed! Do not remove!
            ЄLibrary.Access();
        }

        /// <summary>
        /// Every value in this class and its nested classes lies below U+FFFF, so each fits in a
        /// single UTF-16 code unit and can be declared as char rather than string.
        /// </summary>
        public const char LeftwardsArrow = '\u2190';
        public const char UpwardsArrow = '\u2191';
        public const char RightwardsArrow = '\u2192';
        public const char DownwardsArrow = '\u2193';
        public const char LeftRightArrow = '\u2194';
        public const char UpDownArrow = '\u2195';
        /// <summary>
        /// Sits apart at 21A8, after the six consecutive arrows from 2190 to 2195.
        /// </summary>
        public const char UpDownArrowWithBase = '\u21A8';

        /// <summary>
        /// Block and shade elements from 2580 to 2593, followed by geometric shapes from 25A0
        /// onward. A run of FullBlock, DarkShade, MediumShade and LightShade draws a bar that fades
        /// out.
        /// </summary>
        public const char UpperHalfBlock = '\u2580';
        public const char LowerHalfBlock = '\u2584';
        public const char FullBlock = '\u2588';
        public const char LeftHalfBlock = '\u258C';
        public const char RightHalfBlock = '\u2590';
        public const char LightShade = '\u2591';
        public const char MediumShade = '\u2592';
        public const char DarkShade = '\u2593';
        public const char BlackSquare = '\u25A0';
        public const char WhiteSquare = '\u25A1';
        public const char BlackSmallSquare = '\u25AA';
        public const char WhiteSmallSquare = '\u25AB';
        public const char BlackRectangle = '\u25AC';
        public const char BlackUpPointingTriangle = '\u25B2';
        public const char BlackRightPointingPointer = '\u25BA';
        public const char BlackDownPointingTriangle = '\u25BC';
        public const char BlackLeftPointingPointer = '\u25C4';
        public const char Lonzenge = '\u25CA';
        public const char WhiteCircle = '\u25CB';
        public const char BlackCircle = '\u25CF';
        public const char InverseBullet = '\u25D8';
        public const char InverseWhiteCircle = '\u25D9';
        public const char WhiteBullet = '\u25E6';

        /// <summary>
        /// Light single-line pieces lie between 2500 and 253C, and double and mixed pieces between
        /// 2550 and 256C. Each name states which sides a piece connects, so LightDownAndRight is a
        /// top-left corner. For example, LightDownAndRight, then new string(LightHorizontal, 8),
        /// then LightDownAndLeft gives a top edge ten characters wide.
        /// </summary>
        public static class BoxDrawings
        {
            static BoxDrawings()
            { // I'm needed! Do not remove!
                ЄLibrary.Access();
            }

            public const char LightHorizontal = '\u2500';
            public const char LightVertical = '\u2502';
            public const char LightDownAndRight = '\u250C';
            public const char LightDownAndLeft = '\u2510';
            public const char LightUpAndRight = '\u2514';
            public const char LightUpAndLeft = '\u2518';
            public const char LightVerticalAndRight = '\u251C';
            public const char LightVerticalAndLeft = '\u2524';
            public const char LightDownAndHorizontal = '\u252C';
            public const char LightUpAndHorizontal = '\u2534';
            public const char LightVerticalAndHorizontal = '\u253C';
            public const char DoubleHorizontal = '\u2550';
            public const char DoubleVertical = '\u2551';
            /// <summary>
            /// In the mixed pieces the first part of the name describes the vertical stroke and the
            /// second the horizontal one. DownSingleAndRightDouble therefore joins a single line
            /// going down with a double line going right.
            /// </summary>
            public const char DownSingleAndRightDouble = '\u2552';
            public const char DownDoubleAndRightSingle = '\u2553';
            public const char DoubleDownAndRight = '\u2554';
            public const char DownSingleAndLeftDouble = '\u2555';
            public const char DownDoubleAndLeftSingle = '\u2556';
            public const char DoubleDownAndLeft = '\u2557';
            public const char UpSingleAndRightDouble = '\u2558';
            public const char UpDoubleAndRightSingle = '\u2559';
            public const char DoubleUpAndRight = '\u255A';
            public const char UpSingleAndLeftDouble = '\u255B';
            public const char UpDoubleAndLeftSingle = '\u255C';
            public const char DoubleUpAndLeft = '\u255D';
            public const char VerticalSingleAndRightDouble = '\u255E';
            public const char VerticalDoubleAndRightSingle = '\u255F';
            /// <summary>
            /// These T-junctions and crossings let single and double frames meet without gaps.
            /// </summary>
            public const char DoubleVerticalAndRight = '\u2560';
            public const char VerticalSingleAndLeftDouble = '\u2561';
            public const char VerticalDoubleAndLeftSingle = '\u2562';
            public const char DoubleVerticalAndLeft = '\u2563';
            public const char DownSingleAndHorizontalDouble = '\u2564';
            public const char DownDoubleAndHorizontalSingle = '\u2565';
            public const char DoubleDownAndHorizontal = '\u2566';
            public const char UpSingleAndHorizontalDouble = '\u2567';
            public const char UpDoubleAndHorizontalSingle = '\u2568';
            public const char DoubleUpAndHorizontal = '\u2569';
            public const char VerticalSingleAndHorizontalDouble = '\u256A';
            public const char VerticalDoubleAndHorizontalSingle = '\u256B';
            public const char DoubleVerticalAndHorizontal = '\u256C';
        }

        /// <summary>
        /// Holds only superscript one, two and three, which Latin-1 places out of numeric order at
        /// 00B9, 00B2 and 00B3.
        /// </summary>
        public static class SuperScript
        {
            static SuperScript()
            { // I'm needed! Do not remove!
                ЄLibrary.Access();
            }

            public const char One = '\u00B9';
            public const char Two = '\u00B2';
            public const char Three = '\u00B3';
        }

        /// <summary>
        /// Latin-1 punctuation and signs from 00A1 to 00BF.
        /// </summary>
        public const char InvertedExclamationMark = '\u00A1';
        public const char BrokenSign = '\u00A6';
        public const char SectionSign = '\u00A7';
        public const char CopyrightSign = '\u00A9';
        public const char LeftPointingDoubleAngleQuatationMark = '\u00AB';
        public const char NotSign = '\u00AC';
        /// <summary>
        /// Normally invisible; it appears only where a line is broken at it.
        /// </summary>
        public const char SoftHyphen = '\u00AD';
        public const char RegisteredSign = '\u00AE';
        public const char DegreeSign = '\u00B0';
        public const char MicroSign = '\u00B5';
        public const char PilcrowSign = '\u00B6';
        public const char MiddleDot = '\u00B7';
        public const char RightPointingDoubleAngleQuatationMark = '\u00BB';
        public const char InvertedQuestionMark = '\u00BF';
        /// <summary>
        /// These four, and the embedding and override characters from 202A to 202E, are formatting
        /// controls with no visible glyph. The joiners affect how neighbouring letters connect. The
        /// marks, embeddings and overrides change the order of nearby text in bidirectional
        /// display, and each embedding or override is ended by PopDirectionalFormatting.
        /// </summary>
        public const char ZeroWidthNonJoiner = '\u200C';
        public const char ZeroWidthJoiner = '\u200D';
        public const char LeftToRightMark = '\u200E';
        public const char RightToLeftMark = '\u200F';
        /// <summary>
        /// General punctuation from 2013 to 2044. HorizontalEllipsis is one char where three
        /// periods are three, which matters for length checks and fixed-width layouts.
        /// </summary>
        public const char EnDash = '\u2013';
        public const char EmDash = '\u2014';
        public const char HorizontalBar = '\u2015';
        public const char DoubleLowLine = '\u2017';
        public const char LeftSingleQuotationMark = '\u2018';
        public const char RightSingleQuotationMark = '\u2019';
        public const char SingleLow9QuotationMark = '\u201A';
        public const char SingleHighReserved9QuotationMark = '\u201B';
        public const char LeftDoubleQuotationMark = '\u201C';
        public const char RightDoubleQuotationMark = '\u201D';
        public const char DoubleLow9QuotationMark = '\u201E';
        public const char Dagger = '\u2020';
        public const char DoubleDagger = '\u2021';
        public const char Bullet = '\u2022';
        public const char HorizontalEllipsis = '\u2026';
        public const char LeftToRightEmbedding = '\u202A';
        public const char RightToLeftEmbedding = '\u202B';
        public const char PopDirectionalFormatting = '\u202C';
        public const char LeftToRightOverride = '\u202D';
        public const char RightToLeftOverride = '\u202E';
        public const char PerMileSign = '\u2030';
        public const char Prima = '\u2032';
        public const char DoublePrima = '\u2033';
        public const char SingleLeftPointingAngleQuotationMark = '\u2039';
        public const char SingleRightPointingAngleQuotationMark = '\u203A';
        public const char DoubleExclamationMark = '\u203C';
        public const char Overline = '\u203E';
        public const char FractionSlash = '\u2044';
        /// <summary>
        /// Four more formatting characters with no glyph of their own.
        /// </summary>
        public const char InhibitSymmetricSwapping = '\u206A';
        public const char ActivateSymmetricSwapping = '\u206B';
        public const char NationalDigitShapes = '\u206E';
        public const char NominalDigitShapes = '\u206F';
        /// <summary>
        /// Letterlike symbols from 2105 to 212E.
        /// </summary>
        public const char CareOf = '\u2105';
        public const char ScriptSmallL = '\u2113';
        public const char NumeroSign = '\u2116';
        public const char TradeMarkSign = '\u2122';
        public const char OhmSign = '\u2126';
        public const char EstimatedSymbol = '\u212E';
        /// <summary>
        /// Mathematical operators from 2202 to 2265. MinusSign and DivisionSlash are distinct from
        /// the ASCII '-' and '/', so code that searches or parses for the ASCII forms does not
        /// match them.
        /// </summary>
        public const char PartialDifferential = '\u2202';
        public const char Increment = '\u2206';
        public const char NAryProduct = '\u220F';
        public const char NArySummation = '\u2211';
        public const char MinusSign = '\u2212';
        public const char DivisionSlash = '\u2215';
        public const char BulletOperator = '\u2219';
        public const char SquareRoot = '\u221A';
        public const char Infinity = '\u221E';
        public const char RightAngle = '\u221F';
        public const char Intersection = '\u2229';
        public const char Integral = '\u222B';
        public const char AlmostEqualTo = '\u2248';
        public const char NotEqualTo = '\u2260';
        public const char IdenticalTO = '\u2261';
        public const char LessThatOrEqualTo = '\u2264';
        public const char GreaterThanOrEqualTo = '\u2265';
        /// <summary>
        /// Fractions come from two ranges: quarters and one half at 00BC to 00BE, and thirds and
        /// eighths at 2153 to 215E. Each is one char, so VulgarFraction_ThreeQuarters takes one
        /// position where the text 3/4 takes three.
        /// </summary>
        public const char VulgarFraction_OneQuarter = '\u00BC';
        public const char VulgarFraction_OneHalf = '\u00BD';
        public const char VulgarFraction_ThreeQuarters = '\u00BE';
        public const char VulgarFraction_OneThird = '\u2153';
        public const char VulgarFraction_TwoThirds = '\u2154';
        public const char VulgarFraction_OneEighth = '\u215B';
        public const char VulgarFraction_ThreeEighths = '\u215C';
        public const char VulgarFraction_FiveEighths = '\u215D';
        public const char VulgarFraction_SevenEigths = '\u215E';
        /// <summary>
        /// Miscellaneous symbols from 263A to 266B: faces, a sun, gender signs, card suits and
        /// notes.
        /// </summary>
        public const char WhiteSmilingFace = '\u263A';
        public const char BlackSmilingFace = '\u263B';
        public const char WhiteSunWithRays = '\u263C';
        public const char FemaleSign = '\u2640';
        public const char MaleSign = '\u2642';
        public const char BlackSpadeSuit = '\u2660';
        public const char BlackClubSuit = '\u2663';
        public const char BlackHeartSuit = '\u2665';
        public const char BlackDiamondSuit = '\u2666';
        public const char EighthNote = '\u266A';
        public const char BeamedEighthNotes = '\u266B';
    }
}
