/*
 * Checks whether a string is a registered ISO 639 code, using one static set for the two-letter
 * part 1 codes and another for the three-letter part 2 codes. Each class builds its set once and
 * exposes only Contains, so callers choose the class by the kind of code they hold. Neither class
 * splits a language tag: "en-US" or "eng-GB" is never found, so the caller must pass the primary
 * subtag alone.
 */
using System;
using System.Collections.Generic;

namespace Languages
{
    /// <summary>
    /// The two-letter language codes of ISO 639-1, in any letter case.
    /// </summary>
    internal static class Iso639x1Codes
    {
        /// <summary>
        /// Entries are compared with OrdinalIgnoreCase, so "EN", "En" and "en" all match the same
        /// entry. The comparison is ordinal, so no culture's case rules apply, and a code with
        /// leading or trailing spaces does not match.
        /// </summary>
        private static readonly HashSet<string> Codes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "aa", "ab", "ae", "af", "ak", "am", "an", "ar", "as", "av", "ay", "az", "ba", "be", "bg", "bi",
            "bm", "bn", "bo", "br", "bs", "ca", "ce", "ch", "co", "cr", "cs", "cu", "cv", "cy", "da", "de",
            "dv", "dz", "ee", "el", "en", "eo", "es", "et", "eu", "fa", "ff", "fi", "fj", "fo", "fr", "fy",
            "ga", "gd", "gl", "gn", "gu", "gv", "ha", "he", "hi", "ho", "hr", "ht", "hu", "hy", "hz", "ia",
            "id", "ie", "ig", "ii", "ik", "io", "is", "it", "iu", "ja", "jv", "ka", "kg", "ki", "kj", "kk",
            "kl", "km", "kn", "ko", "kr", "ks", "ku", "kv", "kw", "ky", "la", "lb", "lg", "li", "ln", "lo",
            "lt", "lu", "lv", "mg", "mh", "mi", "mk", "ml", "mn", "mr", "ms", "mt", "my", "na", "nb", "nd",
            "ne", "ng", "nl", "nn", "no", "nr", "nv", "ny", "oc", "oj", "om", "or", "os", "pa", "pi", "pl",
            "ps", "pt", "qu", "rm", "rn", "ro", "ru", "rw", "sa", "sc", "sd", "se", "sg", "si", "sk", "sl",
            "sm", "sn", "so", "sq", "sr", "ss", "st", "su", "sv", "sw", "ta", "te", "tg", "th", "ti", "tk",
            "tl", "tn", "to", "tr", "ts", "tt", "tw", "ty", "ug", "uk", "ur", "uz", "ve", "vi", "vo", "wa",
            "wo", "xh", "yi", "yo", "za", "zh", "zu"
        };

        /// <summary>
        /// A null code returns false before the set is consulted. An empty string, or any string
        /// that is not exactly two letters long, also returns false, since every entry has two
        /// letters.
        /// </summary>
        public static bool Contains(string code) => code != null && Codes.Contains(code);
    }

    /// <summary>
    /// The three-letter language codes of ISO 639-2, bibliographic and terminology forms, in any
    /// letter case.
    /// </summary>
    internal static class Iso639x2Codes
    {
        /// <summary>
        /// Both forms are held where they differ, so a language passes under either one, for
        /// example "ger" and "deu" or "fre" and "fra". Where the forms agree, the code appears
        /// once, as "eng" does. Special codes such as "und", "mul" and "zxx" are also present and
        /// pass like any other.
        /// </summary>
        private static readonly HashSet<string> Codes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "aar", "abk", "ace", "ach", "ada", "ady", "afa", "afh", "afr", "ain", "aka", "akk", "alb",
            "sqi", "ale", "alg", "alt", "amh", "ang", "anp", "apa", "ara", "arc", "arg", "arm", "hye",
            "arn", "arp", "art", "arw", "asm", "ast", "ath", "aus", "ava", "ave", "awa", "aym", "aze",
            "bad", "bai", "bak", "bal", "bam", "ban", "baq", "eus", "bas", "bat", "bej", "bel", "bem",
            "ben", "ber", "bho", "bih", "bik", "bin", "bis", "bla", "bnt", "tib", "bod", "bos", "bra",
            "bre", "btk", "bua", "bug", "bul", "bur", "mya", "byn", "cad", "cai", "car", "cat", "cau",
            "ceb", "cel", "cze", "ces", "cha", "chb", "che", "chg", "chi", "zho", "chk", "chm", "chn",
            "cho", "chp", "chr", "chu", "chv", "chy", "cmc", "cnr", "cop", "cor", "cos", "cpe", "cpf",
            "cpp", "cre", "crh", "crp", "csb", "cus", "wel", "cym", "dak", "dan", "dar", "day", "del",
            "den", "ger", "deu", "dgr", "din", "div", "doi", "dra", "dsb", "dua", "dum", "dut", "nld",
            "dyu", "dzo", "efi", "egy", "eka", "gre", "ell", "elx", "eng", "enm", "epo", "est", "ewe",
            "ewo", "fan", "fao", "per", "fas", "fat", "fij", "fil", "fin", "fiu", "fon", "fre", "fra",
            "frm", "fro", "frr", "frs", "fry", "ful", "fur", "gaa", "gay", "gba", "gem", "geo", "kat",
            "gez", "gil", "gla", "gle", "glg", "glv", "gmh", "goh", "gon", "gor", "got", "grb", "grc",
            "grn", "gsw", "guj", "gwi", "hai", "hat", "hau", "haw", "heb", "her", "hil", "him", "hin",
            "hit", "hmn", "hmo", "hrv", "hsb", "hun", "hup", "iba", "ibo", "ice", "isl", "ido", "iii",
            "ijo", "iku", "ile", "ilo", "ina", "inc", "ind", "ine", "inh", "ipk", "ira", "iro", "ita",
            "jav", "jbo", "jpn", "jpr", "jrb", "kaa", "kab", "kac", "kal", "kam", "kan", "kar", "kas",
            "kau", "kaw", "kaz", "kbd", "kha", "khi", "khm", "kho", "kik", "kin", "kir", "kmb", "kok",
            "kom", "kon", "kor", "kos", "kpe", "krc", "krl", "kro", "kru", "kua", "kum", "kur", "kut",
            "lad", "lah", "lam", "lao", "lat", "lav", "lez", "lim", "lin", "lit", "lol", "loz", "ltz",
            "lua", "lub", "lug", "lui", "lun", "luo", "lus", "mac", "mkd", "mad", "mag", "mah", "mai",
            "mak", "mal", "man", "mao", "mri", "map", "mar", "mas", "may", "msa", "mdf", "mdr", "men",
            "mga", "mic", "min", "mis", "mkh", "mlg", "mlt", "mnc", "mni", "mno", "moh", "mon", "mos",
            "mul", "mun", "mus", "mwl", "mwr", "myn", "myv", "nah", "nai", "nap", "nau", "nav", "nbl",
            "nde", "ndo", "nds", "nep", "new", "nia", "nic", "niu", "nno", "nob", "nog", "non", "nor",
            "nqo", "nso", "nub", "nwc", "nya", "nym", "nyn", "nyo", "nzi", "oci", "oji", "ori", "orm",
            "osa", "oss", "ota", "oto", "paa", "pag", "pal", "pam", "pan", "pap", "pau", "peo", "phi",
            "phn", "pli", "pol", "pon", "por", "pra", "pro", "pus", "que", "raj", "rap", "rar", "roa",
            "roh", "rom", "rum", "ron", "run", "rup", "rus", "sad", "sag", "sah", "sai", "sal", "sam",
            "san", "sas", "sat", "scn", "sco", "sel", "sem", "sga", "sgn", "shn", "sid", "sin", "sio",
            "sit", "sla", "slo", "slk", "slv", "sma", "sme", "smi", "smj", "smn", "smo", "sms", "sna",
            "snd", "snk", "sog", "som", "son", "sot", "spa", "srd", "srn", "srp", "srr", "ssa", "ssw",
            "suk", "sun", "sus", "sux", "swa", "swe", "syc", "syr", "tah", "tai", "tam", "tat", "tel",
            "tem", "ter", "tet", "tgk", "tgl", "tha", "tig", "tir", "tiv", "tkl", "tlh", "tli", "tmh",
            "tog", "ton", "tpi", "tsi", "tsn", "tso", "tuk", "tum", "tup", "tur", "tut", "tvl", "twi",
            "tyv", "udm", "uga", "uig", "ukr", "umb", "und", "urd", "uzb", "vai", "ven", "vie", "vol",
            "vot", "wak", "wal", "war", "was", "wen", "wln", "wol", "xal", "xho", "yao", "yap", "yid",
            "yor", "ypk", "zap", "zbl", "zen", "zgh", "zha", "znd", "zul", "zun", "zxx", "zza"
        };

        /// <summary>
        /// Uses the same null guard and matching as the two-letter check, but against three-letter
        /// entries only. For example, Contains("DEU") is true, while Contains("de") is false here
        /// even though the two-letter set holds "de".
        /// </summary>
        public static bool Contains(string code) => code != null && Codes.Contains(code);
    }
}
