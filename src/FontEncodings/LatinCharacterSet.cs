/*
 * Builds four 256-slot glyph-name tables and a dictionary from glyph name to Unicode value, all
 * from one packed text table, once, in the static constructor. Table holds rows split by '|'. Each
 * row has a name, a hexadecimal Unicode value and four octal codes or '-', in the column order
 * Standard, MacRoman, WinAnsi, PdfDoc. Slots without a glyph hold EntryKey.Empty() rather than
 * null, so readers test IsEmpty. After the rows, three more codes for space and hyphen are set.
 * CodeMap then turns any two of the tables into a code-to-code translation by matching glyph
 * names.
 */
namespace FontEncodings
{
    using System;
    using System.Collections.Generic;
    using EntryKey = Symbols.EntryKey;

    /// <summary>
    /// The Latin character set of ISO 32000-1 Annex D: each glyph name with its Unicode value and
    /// its code (octal) in StandardEncoding, MacRomanEncoding, WinAnsiEncoding and
    /// PDFDocEncoding, "-" where the encoding lacks it.
    /// </summary>
    internal static class LatinCharacterSet
    {
        /// <summary>
        /// Every row must have exactly six space-separated fields and no stray spaces. A shorter
        /// row makes the constructor throw IndexOutOfRangeException, and a repeated name makes
        /// Unicode.Add throw ArgumentException.
        /// </summary>
        private const string Table =
            "A 0041 101 101 101 101|AE 00C6 341 256 306 306|Aacute 00C1 - 347 301 301|Acircumflex 00C2 - 345 302 302|" +
            "Adieresis 00C4 - 200 304 304|Agrave 00C0 - 313 300 300|Aring 00C5 - 201 305 305|Atilde 00C3 - 314 303 303|" +
            "B 0042 102 102 102 102|C 0043 103 103 103 103|Ccedilla 00C7 - 202 307 307|D 0044 104 104 104 104|" +
            "E 0045 105 105 105 105|Eacute 00C9 - 203 311 311|Ecircumflex 00CA - 346 312 312|Edieresis 00CB - 350 313 313|" +
            "Egrave 00C8 - 351 310 310|Eth 00D0 - - 320 320|Euro 20AC - - 200 240|F 0046 106 106 106 106|" +
            "G 0047 107 107 107 107|H 0048 110 110 110 110|I 0049 111 111 111 111|Iacute 00CD - 352 315 315|" +
            "Icircumflex 00CE - 353 316 316|Idieresis 00CF - 354 317 317|Igrave 00CC - 355 314 314|J 004A 112 112 112 112|" +
            "K 004B 113 113 113 113|L 004C 114 114 114 114|Lslash 0141 350 - - 225|M 004D 115 115 115 115|" +
            "N 004E 116 116 116 116|Ntilde 00D1 - 204 321 321|O 004F 117 117 117 117|OE 0152 352 316 214 226|" +
            "Oacute 00D3 - 356 323 323|Ocircumflex 00D4 - 357 324 324|Odieresis 00D6 - 205 326 326|Ograve 00D2 - 361 322 322|" +
            "Oslash 00D8 351 257 330 330|Otilde 00D5 - 315 325 325|P 0050 120 120 120 120|Q 0051 121 121 121 121|" +
            "R 0052 122 122 122 122|S 0053 123 123 123 123|Scaron 0160 - - 212 227|T 0054 124 124 124 124|" +
            "Thorn 00DE - - 336 336|U 0055 125 125 125 125|Uacute 00DA - 362 332 332|Ucircumflex 00DB - 363 333 333|" +
            "Udieresis 00DC - 206 334 334|Ugrave 00D9 - 364 331 331|V 0056 126 126 126 126|W 0057 127 127 127 127|" +
            "X 0058 130 130 130 130|Y 0059 131 131 131 131|Yacute 00DD - - 335 335|Ydieresis 0178 - 331 237 230|" +
            "Z 005A 132 132 132 132|Zcaron 017D - - 216 231|a 0061 141 141 141 141|aacute 00E1 - 207 341 341|" +
            "acircumflex 00E2 - 211 342 342|acute 00B4 302 253 264 264|adieresis 00E4 - 212 344 344|ae 00E6 361 276 346 346|" +
            "agrave 00E0 - 210 340 340|ampersand 0026 046 046 046 046|aring 00E5 - 214 345 345|asciicircum 005E 136 136 136 136|" +
            "asciitilde 007E 176 176 176 176|asterisk 002A 052 052 052 052|at 0040 100 100 100 100|atilde 00E3 - 213 343 343|" +
            "b 0062 142 142 142 142|backslash 005C 134 134 134 134|bar 007C 174 174 174 174|braceleft 007B 173 173 173 173|" +
            "braceright 007D 175 175 175 175|bracketleft 005B 133 133 133 133|bracketright 005D 135 135 135 135|breve 02D8 306 371 - 030|" +
            "brokenbar 00A6 - - 246 246|bullet 2022 267 245 225 200|c 0063 143 143 143 143|caron 02C7 317 377 - 031|" +
            "ccedilla 00E7 - 215 347 347|cedilla 00B8 313 374 270 270|cent 00A2 242 242 242 242|circumflex 02C6 303 366 210 032|" +
            "colon 003A 072 072 072 072|comma 002C 054 054 054 054|copyright 00A9 - 251 251 251|currency 00A4 250 333 244 244|" +
            "d 0064 144 144 144 144|dagger 2020 262 240 206 201|daggerdbl 2021 263 340 207 202|degree 00B0 - 241 260 260|" +
            "dieresis 00A8 310 254 250 250|divide 00F7 - 326 367 367|dollar 0024 044 044 044 044|dotaccent 02D9 307 372 - 033|" +
            "dotlessi 0131 365 365 - 232|e 0065 145 145 145 145|eacute 00E9 - 216 351 351|ecircumflex 00EA - 220 352 352|" +
            "edieresis 00EB - 221 353 353|egrave 00E8 - 217 350 350|eight 0038 070 070 070 070|ellipsis 2026 274 311 205 203|" +
            "emdash 2014 320 321 227 204|endash 2013 261 320 226 205|equal 003D 075 075 075 075|eth 00F0 - - 360 360|" +
            "exclam 0021 041 041 041 041|exclamdown 00A1 241 301 241 241|f 0066 146 146 146 146|fi FB01 256 336 - 223|" +
            "five 0035 065 065 065 065|fl FB02 257 337 - 224|florin 0192 246 304 203 206|four 0034 064 064 064 064|" +
            "fraction 2044 244 332 - 207|g 0067 147 147 147 147|germandbls 00DF 373 247 337 337|grave 0060 301 140 140 140|" +
            "greater 003E 076 076 076 076|guillemotleft 00AB 253 307 253 253|guillemotright 00BB 273 310 273 273|guilsinglleft 2039 254 334 213 210|" +
            "guilsinglright 203A 255 335 233 211|h 0068 150 150 150 150|hungarumlaut 02DD 315 375 - 034|hyphen 002D 055 055 055 055|" +
            "i 0069 151 151 151 151|iacute 00ED - 222 355 355|icircumflex 00EE - 224 356 356|idieresis 00EF - 225 357 357|" +
            "igrave 00EC - 223 354 354|j 006A 152 152 152 152|k 006B 153 153 153 153|l 006C 154 154 154 154|" +
            "less 003C 074 074 074 074|logicalnot 00AC - 302 254 254|lslash 0142 370 - - 233|m 006D 155 155 155 155|" +
            "macron 00AF 305 370 257 257|minus 2212 - - - 212|mu 00B5 - 265 265 265|multiply 00D7 - - 327 327|" +
            "n 006E 156 156 156 156|nine 0039 071 071 071 071|ntilde 00F1 - 226 361 361|numbersign 0023 043 043 043 043|" +
            "o 006F 157 157 157 157|oacute 00F3 - 227 363 363|ocircumflex 00F4 - 231 364 364|odieresis 00F6 - 232 366 366|" +
            "oe 0153 372 317 234 234|ogonek 02DB 316 376 - 035|ograve 00F2 - 230 362 362|one 0031 061 061 061 061|" +
            "onehalf 00BD - - 275 275|onequarter 00BC - - 274 274|onesuperior 00B9 - - 271 271|ordfeminine 00AA 343 273 252 252|" +
            "ordmasculine 00BA 353 274 272 272|oslash 00F8 371 277 370 370|otilde 00F5 - 233 365 365|p 0070 160 160 160 160|" +
            "paragraph 00B6 266 246 266 266|parenleft 0028 050 050 050 050|parenright 0029 051 051 051 051|percent 0025 045 045 045 045|" +
            "period 002E 056 056 056 056|periodcentered 00B7 264 341 267 267|perthousand 2030 275 344 211 213|plus 002B 053 053 053 053|" +
            "plusminus 00B1 - 261 261 261|q 0071 161 161 161 161|question 003F 077 077 077 077|questiondown 00BF 277 300 277 277|" +
            "quotedbl 0022 042 042 042 042|quotedblbase 201E 271 343 204 214|quotedblleft 201C 252 322 223 215|quotedblright 201D 272 323 224 216|" +
            "quoteleft 2018 140 324 221 217|quoteright 2019 047 325 222 220|quotesinglbase 201A 270 342 202 221|quotesingle 0027 251 047 047 047|" +
            "r 0072 162 162 162 162|registered 00AE - 250 256 256|ring 02DA 312 373 - 036|s 0073 163 163 163 163|" +
            "scaron 0161 - - 232 235|section 00A7 247 244 247 247|semicolon 003B 073 073 073 073|seven 0037 067 067 067 067|" +
            "six 0036 066 066 066 066|slash 002F 057 057 057 057|space 0020 040 040 040 040|sterling 00A3 243 243 243 243|" +
            "t 0074 164 164 164 164|thorn 00FE - - 376 376|three 0033 063 063 063 063|threequarters 00BE - - 276 276|" +
            "threesuperior 00B3 - - 263 263|tilde 02DC 304 367 230 037|trademark 2122 - 252 231 222|two 0032 062 062 062 062|" +
            "twosuperior 00B2 - - 262 262|u 0075 165 165 165 165|uacute 00FA - 234 372 372|ucircumflex 00FB - 236 373 373|" +
            "udieresis 00FC - 237 374 374|ugrave 00F9 - 235 371 371|underscore 005F 137 137 137 137|v 0076 166 166 166 166|" +
            "w 0077 167 167 167 167|x 0078 170 170 170 170|y 0079 171 171 171 171|yacute 00FD - - 375 375|" +
            "ydieresis 00FF - 330 377 377|yen 00A5 245 264 245 245|z 007A 172 172 172 172|zcaron 017E - - 236 236|" +
            "zero 0030 060 060 060 060";

        /// <summary>
        /// Indexed by character code from 0 to 255. After the static constructor runs, each slot
        /// holds a glyph name or EntryKey.Empty().
        /// </summary>
        public static readonly EntryKey[] Standard = new EntryKey[256];

        /// <summary>
        /// Filled from the fourth field of each row, plus the extra space code set at the end of
        /// the constructor.
        /// </summary>
        public static readonly EntryKey[] MacRoman = new EntryKey[256];

        /// <summary>
        /// Filled from the fifth field of each row, plus the extra space and hyphen codes set at
        /// the end of the constructor.
        /// </summary>
        public static readonly EntryKey[] WinAnsi = new EntryKey[256];

        /// <summary>
        /// Filled from the sixth and last field of each row.
        /// </summary>
        public static readonly EntryKey[] PdfDoc = new EntryKey[256];

        /// <summary>
        /// The Unicode value of each glyph name of the set.
        /// </summary>
        public static readonly Dictionary<string, char> Unicode = new Dictionary<string, char>();

        /// <summary>
        /// The runtime runs this once, before any member is first used, so readers always see
        /// filled tables.
        /// </summary>
        static LatinCharacterSet()
        {
            // The array order must match the table's columns: encodings[column] takes the field at
            // column + 2.
            EntryKey[][] encodings = { Standard, MacRoman, WinAnsi, PdfDoc };
            foreach (EntryKey[] encoding in encodings)
            {
                // Marking every slot empty first lets codes the table never names stay empty
                // rather than null, so CodeMap can call IsEmpty on any slot.
                for (int code = 0; code < 256; code++)
                {
                    encoding[code] = EntryKey.Empty();
                }
            }
            foreach (string row in Table.Split('|'))
            {
                string[] fields = row.Split(' ');
                EntryKey name = EntryKey.Create(fields[0]);
                // The hex field is parsed in base 16 and narrowed to a char. For the row AE 00C6,
                // Unicode["AE"] becomes the character U+00C6.
                Unicode.Add(fields[0], (char)Convert.ToInt32(fields[1], 16));
                for (int column = 0; column < encodings.Length; column++)
                {
                    // A "-" means this encoding has no code for the glyph, so its slot is left as
                    // it was.
                    if (fields[column + 2] != "-")
                    {
                        // Octal fields are parsed in base 8. For the row AE 00C6 341 256 306 306,
                        // Standard[225], MacRoman[174], WinAnsi[198] and PdfDoc[198] get AE. If
                        // two rows name the same code in one column, the later row wins.
                        encodings[column][Convert.ToInt32(fields[column + 2], 8)] = name;
                    }
                }
            }
            // Annex D, note to the table: space is also MacRoman 312 and WinAnsi 240, hyphen also
            // WinAnsi 255.
            MacRoman[Convert.ToInt32("312", 8)] = EntryKey.Create("space");
            // Set after the loop, so it overwrites whatever the rows put at code 160 (octal 240).
            WinAnsi[Convert.ToInt32("240", 8)] = EntryKey.Create("space");
            // Octal 255 is code 173, which gets hyphen in addition to hyphen's code from its own
            // row.
            WinAnsi[Convert.ToInt32("255", 8)] = EntryKey.Create("hyphen");
        }

        /// <summary>
        /// For each code of one encoding, the code of the same glyph in another; -1 where the
        /// other encoding lacks it or the code has no glyph. A glyph at several codes of the other
        /// encoding maps to the lowest.
        /// </summary>
        public static int[] CodeMap(EntryKey[] from, EntryKey[] to)
        {
            // Reverse lookup from glyph name to code in the target encoding. Names are compared
            // through EntryKey's Equals and GetHashCode, by Dictionary's default comparer.
            Dictionary<EntryKey, int> codes = new Dictionary<EntryKey, int>();
            for (int code = 0; code < 256; code++)
            {
                // Codes ascend and ContainsKey skips repeats, so a glyph keeps its lowest code.
                // With WinAnsi as the target, space maps to 32, not 160.
                if (!to[code].IsEmpty() && !codes.ContainsKey(to[code]))
                {
                    codes.Add(to[code], code);
                }
            }
            // Every slot is written by the loop below, so none keeps its default 0 by accident.
            int[] map = new int[256];
            for (int code = 0; code < 256; code++)
            {
                // With Standard to WinAnsi, code 225 (AE) maps to 198. Code 232 (Lslash, octal
                // 350) maps to -1 because WinAnsi has "-" for it, and empty codes also give -1.
                map[code] = !from[code].IsEmpty() && codes.TryGetValue(from[code], out int target) ? target : -1;
            }
            return map;
        }
    }
}
