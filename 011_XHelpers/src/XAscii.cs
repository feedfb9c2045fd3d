/*
 * Named ASCII control codes and simple character tests. Some constants are aliases that share a
 * value: LF and NL are 10, XON and DC1 are 17, XOF and DC3 are 19. IsControl accepts codes 0 to
 * 31, plus 127 only when accountDel is set. IsLetter accepts only A to Z and a to z. The int
 * overload range-checks before casting to char, so 65601 does not wrap to 'A'.
 */
namespace XHelpers
{
    public static class XAscii
    {
        public const int
            NUL = 0, SOH = 1, STX = 2, ETX = 3, EOT = 4, ENQ = 5, ACK = 6, BEL = 7, BS = 8, HT = 9,
            LF  = 10, NL  = 10, VT  = 11, FF  = 12, CR  = 13, SO  = 14, SI  = 15, DLE = 16,
            DC1 = 17, XON = 17, DC2 = 18, DC3 = 19, XOF = 19, DC4 = 20, NAK = 21, SYN = 22,
            ETB = 23, CAN = 24, EM  = 25, SUB = 26, ESC = 27, FS  = 28, GS  = 29, RS  = 30,
            US  = 31, DEL = 127;

        public static bool IsControl(int code)
        {
            return IsControl(code, false);
        }

        public static bool IsControl(int code, bool accountDel)
        {
            return ((code >= 0) && (code < 32)) || (accountDel && (code == DEL));
        }

        public static bool IsLetter(char ch)
        {
            return XOps.IsBetween(ch, 'A', 'Z') || XOps.IsBetween(ch, 'a', 'z');
        }

        public static bool IsLetter(int code)
        {
            return XOps.IsBetween(code, 0, 65535) && IsLetter((char) code);
        }

        static XAscii()
        {
            Library.Access();
        }
    }
}
