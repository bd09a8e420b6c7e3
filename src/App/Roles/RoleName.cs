/*
 * Provides a closed set of named string values, each built once when the type is first used by
 * passing a constant integer key to ResourceKeys.StringLookup.GetMessage and keeping the returned
 * text. The private constructor means the static fields are the only instances, so callers can
 * compare them by reference or turn them into strings through the implicit conversion. Matches
 * checks an incoming string against one value, and two factory methods return fixed groupings of
 * the instances as fresh read-only lists.
 */
using System;
using System.Collections.Generic;

namespace App.Roles
{
    internal class RoleName
    {
        /// <summary>
        /// Holds exactly what GetMessage returned for this instance's key and is never changed
        /// afterwards; both the string conversion and Matches read it.
        /// </summary>
        private readonly string value;

        /// <summary>
        /// Static initializers run in the order they are written, so the first use of RoleName
        /// calls GetMessage fifty-one times in a row. If any of those calls throws, the type fails
        /// to initialize and every later access throws TypeInitializationException. Each key is a
        /// constant expression, so the compiler works it out once.
        /// </summary>
        internal static readonly RoleName Role01 = new RoleName(ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431088504));
        /// <summary>
        /// The sum -1781942620 + -2092978412 comes to -3874921032, which is below int.MinValue.
        /// Inside unchecked the result wraps around; without it, the constant expression would fail
        /// to compile. The same holds for the other unchecked sums, differences and negations
        /// below.
        /// </summary>
        internal static readonly RoleName Role02 = new RoleName(ResourceKeys.StringLookup.GetMessage(unchecked(-1781942620 + -2092978412) ^ 420052984));
        internal static readonly RoleName Role03 = new RoleName(ResourceKeys.StringLookup.GetMessage(unchecked(1699737467 + 1308414773) ^ -1286808662));
        internal static readonly RoleName Role04 = new RoleName(ResourceKeys.StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796560755));
        internal static readonly RoleName Role05 = new RoleName(ResourceKeys.StringLookup.GetMessage(1208552008 >> 6 ^ 18890101));
        internal static readonly RoleName Role06 = new RoleName(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688673584));
        internal static readonly RoleName Role07 = new RoleName(ResourceKeys.StringLookup.GetMessage(769507703 << 4 ^ -572784150));
        internal static readonly RoleName Role08 = new RoleName(ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1299140043));
        internal static readonly RoleName Role09 = new RoleName(ResourceKeys.StringLookup.GetMessage(-201044978 ^ -201042146));
        internal static readonly RoleName Role10 = new RoleName(ResourceKeys.StringLookup.GetMessage(-1951294378 ^ -1951300210));
        internal static readonly RoleName Role11 = new RoleName(ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410084419));
        internal static readonly RoleName Role12 = new RoleName(ResourceKeys.StringLookup.GetMessage(-1006996983 ^ -1006999483));
        internal static readonly RoleName Role13 = new RoleName(ResourceKeys.StringLookup.GetMessage(51270771 >> 2 ^ 12818996));
        internal static readonly RoleName Role14 = new RoleName(ResourceKeys.StringLookup.GetMessage(-107796436 ^ -107794044));
        internal static readonly RoleName Role15 = new RoleName(ResourceKeys.StringLookup.GetMessage(-2110931510 ^ -2110937990));
        internal static readonly RoleName Role16 = new RoleName(ResourceKeys.StringLookup.GetMessage(550638584 ^ 550636096));
        internal static readonly RoleName Role17 = new RoleName(ResourceKeys.StringLookup.GetMessage(2035183658 ^ 2035182058));
        internal static readonly RoleName Role18 = new RoleName(ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72687074));
        internal static readonly RoleName Role19 = new RoleName(ResourceKeys.StringLookup.GetMessage(-1834216411 >> 4 ^ -114632558));
        internal static readonly RoleName Role20 = new RoleName(ResourceKeys.StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023103962));
        internal static readonly RoleName Role21 = new RoleName(ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043069007));
        internal static readonly RoleName Role22 = new RoleName(ResourceKeys.StringLookup.GetMessage(unchecked(-(388433311)) ^ -388439963));
        internal static readonly RoleName Role23 = new RoleName(ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30422520));
        internal static readonly RoleName Role24 = new RoleName(ResourceKeys.StringLookup.GetMessage(-342819732 ^ -342825574));
        internal static readonly RoleName Role25 = new RoleName(ResourceKeys.StringLookup.GetMessage(unchecked(-(-952583019)) ^ 952588757));
        internal static readonly RoleName Role26 = new RoleName(ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1299140049));
        internal static readonly RoleName Role27 = new RoleName(ResourceKeys.StringLookup.GetMessage(627685273 ^ 627682665));
        internal static readonly RoleName Role28 = new RoleName(ResourceKeys.StringLookup.GetMessage(-1082873758 ^ -1082871112));
        internal static readonly RoleName Role29 = new RoleName(ResourceKeys.StringLookup.GetMessage(-2040297712 ^ -2040291864));
        internal static readonly RoleName Role30 = new RoleName(ResourceKeys.StringLookup.GetMessage(315346064 ^ 315348572));
        internal static readonly RoleName Role31 = new RoleName(ResourceKeys.StringLookup.GetMessage(-748508215 >> 1 ^ -374255866));
        internal static readonly RoleName Role32 = new RoleName(ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431088812));
        internal static readonly RoleName Role33 = new RoleName(ResourceKeys.StringLookup.GetMessage(-1612125728 ^ -1612123202));
        internal static readonly RoleName Role34 = new RoleName(ResourceKeys.StringLookup.GetMessage(-642219878 ^ -642213196));
        internal static readonly RoleName Role35 = new RoleName(ResourceKeys.StringLookup.GetMessage(unchecked(994512607 + 118193772) ^ 1112708927));
        internal static readonly RoleName Role36 = new RoleName(ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084463188));
        internal static readonly RoleName Role37 = new RoleName(ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1189047211));
        internal static readonly RoleName Role38 = new RoleName(ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367513205));
        internal static readonly RoleName Role39 = new RoleName(ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794506710));
        internal static readonly RoleName Role40 = new RoleName(ResourceKeys.StringLookup.GetMessage(-520181530 ^ -520179076));
        internal static readonly RoleName Role41 = new RoleName(ResourceKeys.StringLookup.GetMessage(-342315291 ^ -342313847));
        internal static readonly RoleName Role42 = new RoleName(ResourceKeys.StringLookup.GetMessage(unchecked(-269789172 + -2142251449) ^ 1882928321));
        internal static readonly RoleName Role43 = new RoleName(ResourceKeys.StringLookup.GetMessage(-1979610170 >> 4 ^ -123731402));
        internal static readonly RoleName Role44 = new RoleName(ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591097942));
        internal static readonly RoleName Role45 = new RoleName(ResourceKeys.StringLookup.GetMessage(315346064 ^ 315348910));
        internal static readonly RoleName Role46 = new RoleName(ResourceKeys.StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707687817));
        internal static readonly RoleName Role47 = new RoleName(ResourceKeys.StringLookup.GetMessage(136517628 ^ 136515206));
        internal static readonly RoleName Role48 = new RoleName(ResourceKeys.StringLookup.GetMessage(unchecked(-(388433311)) ^ -388439049));
        internal static readonly RoleName Role49 = new RoleName(ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498676832));
        internal static readonly RoleName Role50 = new RoleName(ResourceKeys.StringLookup.GetMessage(51270771 >> 2 ^ 12791754));
        internal static readonly RoleName Role51 = new RoleName(ResourceKeys.StringLookup.GetMessage(285057297 ^ 285174271));
        // Role08 is the TOC: the roles run in the standard order (Role07 the caption, as CaptionTagCheck's table ends show, Role09 the TOCI of TocLinkCheck); TocLinkCheck does not count links of a nested TOC.
        internal static RoleName TOC => Role08;
        /// <summary>
        /// Returns the same instance as TOC, so comparing the two by reference or by value always
        /// gives equal.
        /// </summary>
        internal static RoleName ExcludedRole => Role08;
        // CaptionTagCheck names the list (Role21) also as List.
        internal static RoleName List => Role21;


        /// <summary>
        /// Private, so no other instances can be created beyond the static fields. The argument is
        /// stored without any check, which means a null from GetMessage ends up as a null value.
        /// </summary>
        private RoleName(string a)
        {
            this.value = a;
        }

        /// <summary>
        /// Lets any instance be passed wherever a string is expected. A null RoleName becomes a
        /// null string here instead of throwing NullReferenceException.
        /// </summary>
        public static implicit operator string(RoleName a)
        {
            if (a == null)
            {
                return null;
            }

            return a.value;
        }

        /// <summary>
        /// The comparison is ordinal, so it is case-sensitive and culture-independent: for example
        /// "Abc" does not match "abc". If both the stored value and the argument are null,
        /// string.Equals returns true.
        /// </summary>
        internal bool Matches(string a)
        {
            return string.Equals(this.value, a, System.StringComparison.Ordinal);
        }

        /// <summary>
        /// Copies the arguments into a new List, so later changes to the caller's array do not
        /// affect the result. Calling it with no roles gives an empty list. Passing an explicit
        /// null array makes the List constructor throw ArgumentNullException.
        /// </summary>
        internal static IReadOnlyList<RoleName> ToReadOnlyList(params RoleName[] roles)
        {
            return new List<RoleName>(roles);
        }

        /// <summary>
        /// Builds a new seven-entry list on each call, holding Role13 through Role19 in ascending
        /// order. Callers may rely on this order but should not mutate the result.
        /// </summary>
        internal static IReadOnlyList<RoleName> GetPrimaryRoles()
        {
            return RoleName.ToReadOnlyList(
            RoleName.Role13,
            RoleName.Role14,
            RoleName.Role15,
            RoleName.Role16,
            RoleName.Role17,
            RoleName.Role18,
            RoleName.Role19);
        }

        /// <summary>
        /// Builds a new seven-entry list on each call, in the order written here: Role02 to Role05,
        /// then Role11, then Role32, with Role01 last rather than first.
        /// </summary>
        internal static IReadOnlyList<RoleName> GetSecondaryRoles()
        {
            return RoleName.ToReadOnlyList(
                RoleName.Role02,
                RoleName.Role03,
                RoleName.Role04,
                RoleName.Role05,
                RoleName.Role11,
                RoleName.Role32,
                RoleName.Role01);
        }
    }
}
