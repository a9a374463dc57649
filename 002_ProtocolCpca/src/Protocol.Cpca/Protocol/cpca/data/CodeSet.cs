/*
 * Converts between numeric CPCA code-set values and .NET encodings through two parallel tables,
 * where codeSets[i] pairs with codePages[i]. Both directions scan linearly and stop at the first
 * match. Each direction has a fallback: the ASCII code page for a code set with no usable code
 * page, and code set 3 for an encoding not in the table.
 */
using System.Text;

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
    public static class CodeSet
    {
        /// <summary>Default CodePage (ASCII)</summary>
        private static int DEFAULT_CODEPAGE = System.Text.Encoding.ASCII.CodePage;

        /// <summary>
        /// Must stay the same length as codePages and aligned with it entry by entry; inserting or
        /// removing a value in only one of the two arrays shifts every later pairing.
        /// </summary>
        private static ushort[] codeSets = new ushort[]
        {
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9,
            10, 11, 12, 13, 14, 15, 16, 17, 18, 19,
            20, 21, 22, 23, 24, 25, 26, 27, 28, 29,
            30, 31, 32, 33, 34,
            100,
            1000, 1001, 1002, 1003, 1004, 1005, 1006, 1007, 1008, 1009, 1010,
            2000, 2001, 2002, 2003, 2004, 2005, 2006, 2007, 2008, 2009,
            2010, 2011, 2012, 2013, 2014, 2015, 2016, 2017, 2018, 2019,
            2020, 2021, 2022, 2023, 2024, 2025, 2026, 2027, 2028, 2029,
            2030, 2031, 2032,
            8000, 8002, 8003, 8004, 8005, 8006, 8007, 8008, 8009, 8010,
            8011, 8012, 8013
        };

        private static int[] codePages = new int[]
        {
            -1, -1, 1200, 20127, 28591, 28592, 28593, 28594, 28595, 28596,
            28597, 28598, 28599, -1, -1, 932, 50220, 932, 20932, -1,
            -1, -1, -1, -1, -1, -1, -1, -1, -1, 28603,
            28605, 20866, 21866, 54936, 949,
            -1,
            1200, 12000, 1200, 1200, -1, -1, -1, -1, -1, -1, 65001,
            28591, 28591, 28592, 28595, -1, -1, -1, -1, -1, 850,
            852, 437, -1, 862, -1, -1, -1, -1, -1, -1,
            -1, -1, -1, -1, 932, 936, 950, 1252, 1250, 1251,
            1253, 1257, 1254,
            20127, 20127, 20127, 20127, 50220, 932, 20127, 20127, 20127, 20127,
            20127, 20127, -1
        };

        private const ushort DEFAULT_CODESET = 3;

        public static Encoding CodeSetToEncoding(ushort i_codeSet)
        {
            int rv = -1;
            for(int i = 0; i < codeSets.Length; i++) {
                if(i_codeSet == codeSets[i]) {
                    rv = codePages[i];
                    break;
                }
            }
            // Reached both for a code set missing from the table and for one mapped to -1; for
            // example, 13 maps to -1 and so yields the ASCII encoding.
            if(-1 == rv) { rv = DEFAULT_CODEPAGE; }
            return Encoding.GetEncoding(rv);
        }

        public static ushort EncodingToCodeSet(Encoding i_encoding)
        {
            int codepage = i_encoding.CodePage;
            ushort rv = DEFAULT_CODESET;
            // Several code sets share a code page, so the reverse lookup returns the first one:
            // code page 932 gives code set 15, not 17.
            for(int i = 0; i < codePages.Length; ++i) {
                if(codepage == codePages[i]) {
                    rv = codeSets[i];
                    break;
                }
            }
            return rv;
        }
    }
}
