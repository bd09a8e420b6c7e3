/*
 * Maps string keys to DataRecord values through one static dictionary and a lookup method that
 * returns null when a key is absent. Every key, and both strings handed to each DataRecord, come
 * from calling ResourceKeys.StringLookup.GetMessage with an integer expression, so the text itself
 * lives behind that method and not in this source. The table is filled once, when EntryLookup is
 * first touched, and FindEntry only reads it. No other state exists, so callers need no setup call
 * before FindEntry.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TallComponents.PDF;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using App.Records;


namespace Lookup
{
	/// <summary>
	/// Internal, so only code in the same assembly can reach it. Both members are static, so
	/// callers use the type directly and never need an instance.
	/// </summary>
	internal class EntryLookup
	{
		/// <summary>
		/// The collection initializer calls Add once per entry, in the order written, while the
		/// static field is initialized on first use of EntryLookup. If two keys resolve to the same
		/// string, Add throws ArgumentException. That failure surfaces as a
		/// TypeInitializationException on every later use of the class, including FindEntry, and
		/// the same happens if any GetMessage call throws. The keys are computed, so when adding an
		/// entry, compare the resulting values rather than how the expressions are written. Only
		/// keys must be unique: some DataRecord argument expressions appear in several entries, so
		/// records can share those values. The integer passed to each DataRecord lies between 0 and
		/// 6 in this table. Keys use the default string comparer, which is ordinal and
		/// case-sensitive. The field is public and not readonly, so other code can replace it or
		/// add and remove entries, and FindEntry sees whatever is there at call time. Dictionary
		/// tolerates concurrent reads, but not a write running alongside them.
		/// </summary>
		public static Dictionary<string, DataRecord> EntryTable =
			new Dictionary<string, DataRecord>
			{
				{
					ResourceKeys.StringLookup.GetMessage(-1589474483 ^ -1589476411),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1979610170 >> 4 ^ -123725756), ResourceKeys.StringLookup.GetMessage(1062356848 - -734201445 ^ 1796556151), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029646874),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(978487190 + 543240757 ^ 1521727795), ResourceKeys.StringLookup.GetMessage(-939491779 >> 1 ^ -469747780), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(unchecked(-1975348383 - 1975648920 ^ 343971847)),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1399948831 - 1091270228 ^ 308678451), ResourceKeys.StringLookup.GetMessage(1046326924 + 520870580 ^ 1567195618), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(871608256 ^ 871606058),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1471515619 ^ 1471515419), ResourceKeys.StringLookup.GetMessage(-1345871030 - 697204467 ^ -2043073291), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(379899479 ^ 379897683),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084468868), ResourceKeys.StringLookup.GetMessage(-1169597824 ^ -1169599580), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1029908452 + 410105151 ^ 1440011367),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107297444), ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976883191), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-2110931510 ^ -2110933868),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1935349115 ^ 1935349123), ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395761581), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1589474483 ^ -1589476811),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-775433806 ^ -775433910), ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395761303), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1344253222 << 5 ^ 66432376),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1344253222 << 5 ^ 66430008), ResourceKeys.StringLookup.GetMessage(-2028107112 ^ -2028108990), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(550638584 ^ 550640132),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638721834), ResourceKeys.StringLookup.GetMessage(-895765981 ^ -895763839), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367517293),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1227216925 ^ -1227217125), ResourceKeys.StringLookup.GetMessage(~-1938878813 ^ 1938881022), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028846743),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-27373853 ^ -27374053), ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794502802), 3)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-342315291 ^ -342317903),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638721834), ResourceKeys.StringLookup.GetMessage(-1345871030 - 697204467 ^ -2043072991), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-895765981 ^ -895764293),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-2028107112 ^ -2028107168), ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591094212), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-2028107112 ^ -2028109788),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(649946265 ^ 649946209), ResourceKeys.StringLookup.GetMessage(-201044978 ^ -201046318), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(817103016 ^ 817105492),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591096714), ResourceKeys.StringLookup.GetMessage(1400924153 ^ 1400926043), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1189050855),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(2076390308 ^ 2076390236), ResourceKeys.StringLookup.GetMessage(-392512513 + 1865958121 ^ 1473443242), 6)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1263127 ^ 1265023),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-2041915372 ^ -2041915156), ResourceKeys.StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707683639), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-2041915372 ^ -2041916532),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(2035183658 ^ 2035183826), ResourceKeys.StringLookup.GetMessage(unchecked(-1975348383 - 1975648920 ^ 343972727)), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1589474483 ^ -1589477207),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1434252328 >> 5 ^ -44820314), ResourceKeys.StringLookup.GetMessage(70466063 + 981864739 ^ 1052328314), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1471515619 ^ 1471512599),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1951294378 ^ -1951294290), ResourceKeys.StringLookup.GetMessage(~-1389922345 ^ 1389921314), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(649946265 ^ 649947321),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410086051), ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65568249), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1387332868 << 2 ^ 1254365248),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1029908452 + 410105151 ^ 1440013787), ResourceKeys.StringLookup.GetMessage(-2040297712 ^ -2040296104), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(627685273 ^ 627686393),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707680839), ResourceKeys.StringLookup.GetMessage(379899479 ^ 379896863), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025252296),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688671472), ResourceKeys.StringLookup.GetMessage(-1834216411 >> 4 ^ -114636022), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-642219878 ^ -642216938),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498670894), ResourceKeys.StringLookup.GetMessage(-1612125728 ^ -1612127320), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-2040297712 ^ -2040296526),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1062356848 - -734201445 ^ 1796558125), ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1299143283), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-371769262 ^ -371766136),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-176909953 << 5 ^ -1366151400), ResourceKeys.StringLookup.GetMessage(-1006953202 ^ -1006954682), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-2040297712 ^ -2040296480),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1029908452 + 410105151 ^ 1440013787), ResourceKeys.StringLookup.GetMessage(-1338279430 ^ -1338281038), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(136517628 ^ 136518390),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-392512513 + 1865958121 ^ 1473445392), ResourceKeys.StringLookup.GetMessage(-27373853 ^ -27376469), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-2110931510 ^ -2110934802),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-895765981 ^ -895765797), ResourceKeys.StringLookup.GetMessage(649946265 ^ 649948219), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1365550993 ^ 1365551779),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1082873758 ^ -1082873702), ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343165949), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(379899479 ^ 379896599),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638721834), ResourceKeys.StringLookup.GetMessage(315346064 ^ 315343922), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(70466063 + 981864739 ^ 1052329578),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1567822310 ^ 1567822110), ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343165949), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(189981970 << 2 ^ 759929144),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1126090649 >> 1 ^ 563045172), ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638720356), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1399948831 - 1091270228 ^ 308675151),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1338279430 ^ -1338279678), ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493847757), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-33492736 ^ -33489768),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-520181530 ^ -520181730), ResourceKeys.StringLookup.GetMessage(unchecked(-269789172 + -2142251449 ^ 1882924257)), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1046326924 + 520870580 ^ 1567196394),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-637775386 ^ -637775586), ResourceKeys.StringLookup.GetMessage(453850986 ^ 453852632), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-520181530 ^ -520182438),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1767453179 ^ -1767452931), ResourceKeys.StringLookup.GetMessage(1795043136 ^ 1795040754), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025251940),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1567822310 ^ 1567822110), ResourceKeys.StringLookup.GetMessage(315346064 ^ 315343230), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1824035525 ^ -1824038095),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1935349115 ^ 1935349123), ResourceKeys.StringLookup.GetMessage(1387332868 << 2 ^ 1254366882), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1082873758 ^ -1082874302),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1345871030 - 697204467 ^ -2043075409), ResourceKeys.StringLookup.GetMessage(627685273 ^ 627686699), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1979610170 >> 4 ^ -123726204),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-227892065 - -114470696 ^ -113421505), ResourceKeys.StringLookup.GetMessage(unchecked(-269789172 + -2142251449 ^ 1882924257)), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65568657),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1413536967 ^ 1413536831), ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084466378), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(285057297 ^ 285060985),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1299142197), ResourceKeys.StringLookup.GetMessage(~1498605911 ^ -1498605522), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(unchecked(-1781942620 + -2092978412 ^ 420047644)),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(627685273 ^ 627685217), ResourceKeys.StringLookup.GetMessage(-2041915372 ^ -2041915696), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431091962),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(~1498605911 ^ -1498606000), ResourceKeys.StringLookup.GetMessage(-342315291 ^ -342317993), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1188957657 ^ 1188954917),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1854302880 ^ -1854302824), ResourceKeys.StringLookup.GetMessage(-1854302880 ^ -1854300206), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(941272533 ^ 941269703),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(2076390308 ^ 2076390236), ResourceKeys.StringLookup.GetMessage(-176909953 << 5 ^ -1366153902), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1344253222 << 5 ^ 66431976),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1634620076 ^ -1634619988), ResourceKeys.StringLookup.GetMessage(1126090649 >> 1 ^ 563047278), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-642219878 ^ -642216012),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1338279430 ^ -1338279678), ResourceKeys.StringLookup.GetMessage(-27373853 ^ -27376469), 3)
				},
				{
					ResourceKeys.StringLookup.GetMessage(2035183658 ^ 2035187564),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(29138095 >> 3 ^ 3642221), ResourceKeys.StringLookup.GetMessage(-748508215 >> 1 ^ -374251604), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1344253222 << 5 ^ 66431902),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72680658), ResourceKeys.StringLookup.GetMessage(-895765981 ^ -895764053), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688670052),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-2040297712 ^ -2040297496), ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976883421), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(952583019 ^ 952585441),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-371769262 ^ -371769174), ResourceKeys.StringLookup.GetMessage(589174110 ^ 589176534), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(871608256 ^ 871604324),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(136517628 ^ 136517380), ResourceKeys.StringLookup.GetMessage(1136729771 ^ -1378469942 ^ -300473623), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1641709450 ^ -1641705550),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1189048835), ResourceKeys.StringLookup.GetMessage(-1376176299 ^ -1376174883), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-774017078 ^ -774021074),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(550638584 ^ 550638336), ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65561029), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1344253222 << 5 ^ 66434276),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1471515619 ^ 1471515419), ResourceKeys.StringLookup.GetMessage(-342315291 ^ -342317715), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688675370),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1169597824 ^ -1169597832), ResourceKeys.StringLookup.GetMessage(-2040297712 ^ -2040296296), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834508870),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025251146), ResourceKeys.StringLookup.GetMessage(~-1876863996 ^ 1876867971), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1345871030 - 697204467 ^ -2043071281),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1121244941 >> 6 ^ -17519525), ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881511268), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493849251),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(285057297 ^ 285057513), ResourceKeys.StringLookup.GetMessage(754070996 ^ 754073500), 3)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-642219878 ^ -642215840),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(51270771 >> 2 ^ 12817892), ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029647588), 0)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1263127 ^ 1267471),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555683802), ResourceKeys.StringLookup.GetMessage(978487190 + 543240757 ^ 1521726339), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(459544281 - -136496777 ^ 596036698),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084468868), ResourceKeys.StringLookup.GetMessage(-388433311 ^ -388435927), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431086406),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1006953202 ^ -1006952970), ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395761085), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-836421526 ^ -836425442),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1121244941 >> 6 ^ -17519525), ResourceKeys.StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028846601), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-607174456 ^ -607170216),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1562532477 ^ -1562532485), ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1299143807), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(848741205 ^ 848745211),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-2110931510 ^ -2110931662), ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65567603), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1121244941 >> 6 ^ -17515153),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-107796436 ^ -107796268), ResourceKeys.StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580293621), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-392512513 + 1865958121 ^ 1473441538),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-836421526 ^ -836421486), ResourceKeys.StringLookup.GetMessage(1567822310 ^ 1567824196), 2)
				},
				{
					ResourceKeys.StringLookup.GetMessage(769507703 << 4 ^ -572783234),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638721834), ResourceKeys.StringLookup.GetMessage(-392512513 + 1865958121 ^ 1473443402), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580287845),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1121244941 >> 6 ^ -17519525), ResourceKeys.StringLookup.GetMessage(1626442651 ^ 1626440505), 4)
				},
				{
					ResourceKeys.StringLookup.GetMessage(899363975 ^ 899360471),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-107796436 ^ -107796268), ResourceKeys.StringLookup.GetMessage(-1589474483 ^ -1589476369), 5)
				},
				{
					ResourceKeys.StringLookup.GetMessage(941272533 ^ 941277093),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976881069), ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367516891), 5)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1299137629),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-642219878 ^ -642219934), ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395760775), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476808842),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410086051), ResourceKeys.StringLookup.GetMessage(-607174456 ^ -607171776), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1979610170 >> 4 ^ -123729292),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1567822310 ^ 1567822110), ResourceKeys.StringLookup.GetMessage(29138095 >> 3 ^ 3643421), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(1585741749 ^ 1585737043),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138900788), ResourceKeys.StringLookup.GetMessage(978487190 + 543240757 ^ 1521726019), 1)
				},
				{
					ResourceKeys.StringLookup.GetMessage(-1434252328 >> 5 ^ -44823718),
					new DataRecord(ResourceKeys.StringLookup.GetMessage(-1854302880 ^ -1854302824), ResourceKeys.StringLookup.GetMessage(unchecked(-269789172 + -2142251449 ^ 1882924785)), 0)
				}
			};

		/// <summary>
		/// Resolves a key with a single hash lookup in EntryTable and returns the stored record, or
		/// null when the key is absent, so a miss never throws. Matching is exact and
		/// case-sensitive. A key that equals a stored key except for the case of one letter returns
		/// null. Passing a null key makes TryGetValue throw ArgumentNullException. Calling this
		/// method is the first point where a failed table initialization shows up.
		/// </summary>
		public static DataRecord? FindEntry(string key)
		{
			// TryGetValue fills this out variable. On a miss it holds the type's default value,
			// which is never returned because the miss branch returns null instead.
			DataRecord entry;
			// TryGetValue tests for the key and fetches its value in one lookup. Calling
			// ContainsKey followed by the indexer would hash the key twice, and the indexer alone
			// would throw KeyNotFoundException on a miss.
			if (EntryTable.TryGetValue(key, out entry))
			{
				// Hit path: the value stored under the key is returned as it sits in the table and
				// converted to the nullable return type.
				return entry;
			}
			// Miss path: null signals that the key is not in the table, so callers must check the
			// result before using it.
			return null;
		}
	}
}
