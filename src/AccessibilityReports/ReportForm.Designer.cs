using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace AccessibilityReports {
    internal partial class ReportForm : DevExpress.XtraEditors.XtraForm {
        private void LoadReportTemplates(object a, System.EventArgs b) {
            var checkpoints = new List<(string, string, bool, int)> {
                (ResourceKeys.StringLookup.GetMessage(1400924153 ^ 1400897625), WELRENIX.Properties.Resources.Template_H2_Document, false, 0),
                (ResourceKeys.StringLookup.GetMessage(-1951294378 ^ -1951269908), WELRENIX.Properties.Resources.Template_H2_Result, false, 0),
                (ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881530890), WELRENIX.Properties.Resources.Template_TH_Checkpoint, false, 0),
                (ResourceKeys.StringLookup.GetMessage(-33492736 ^ -33515804), WELRENIX.Properties.Resources.Template_TH_Passed, true, 0),
                (ResourceKeys.StringLookup.GetMessage(unchecked(-575197598 + -1960064289) ^ 1759682233), WELRENIX.Properties.Resources.Template_TH_Warned, true, 0),
                (ResourceKeys.StringLookup.GetMessage(unchecked(-(836421526)) ^ -836415386), WELRENIX.Properties.Resources.Template_TH_Failed, true, 0),
                (ResourceKeys.StringLookup.GetMessage(899363975 ^ 899374247), WELRENIX.Properties.Resources.Template_TH_Perceivable, false, 0),
                (ResourceKeys.StringLookup.GetMessage(1365550993 ^ 1365560433), WELRENIX.Properties.Resources.Template_TH_Operable, false, 0),
                (ResourceKeys.StringLookup.GetMessage(941272533 ^ 941278621), WELRENIX.Properties.Resources.Template_TH_Understandable, false, 0),
                (ResourceKeys.StringLookup.GetMessage(unchecked(978487190 + 543240757) ^ 1521732513), WELRENIX.Properties.Resources.Template_TH_Robust, false, 0),
                (ResourceKeys.StringLookup.GetMessage(-1854302880 ^ -1854276290), WELRENIX.Properties.Resources.Template_H2_About_WELRENIX, false, 0)
            };

            List<(string, string, bool, int)> checkpointTests = new List<(string, string, bool, int)> {
            (ResourceKeys.StringLookup.GetMessage(189981970 << 2 ^ 759954482), TruncateWithEllipsis(titleEdit.Text, 50, false), false, 0),
            (ResourceKeys.StringLookup.GetMessage(~-1876863996 ^ 1876869999), TruncateWithEllipsis(fileNameEdit.Text, 50, true), false, 0),
            (ResourceKeys.StringLookup.GetMessage(899363975 ^ 899374131), languageEdit.Text, false, 0),
            (ResourceKeys.StringLookup.GetMessage(unchecked(-1975348383 - 1975648920) ^ 343996445), tagsEdit.Text, true, 0),
            (ResourceKeys.StringLookup.GetMessage(unchecked(-269789172 + -2142251449) ^ 1882932927), pagesEdit.Text, true, 0),
            (ResourceKeys.StringLookup.GetMessage(-1634620076 ^ -1634614190), sizeEdit.Text, true, 0)
            };
            string dateKey = ResourceKeys.StringLookup.GetMessage(unchecked(-(2028107112)) ^ -2028084346);
            DateTime now = DateTime.Now;
            checkpointTests.Add((dateKey, now.ToString(ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834527582)), false, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881533630), ResourceKeys.StringLookup.GetMessage(315346064 ^ 315342352), false, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410096579), WELRENIX.Properties.Resources.Template_TH_Text_Alternatives, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(941272533 ^ 941285185), resultsTree.Nodes[0].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-201044978 ^ -201048384), resultsTree.Nodes[0].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025270970), resultsTree.Nodes[0].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(625945759 ^ 625952431), WELRENIX.Properties.Resources.Template_TH_Time_Based_Media, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498649752), resultsTree.Nodes[1].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-1006996983 ^ -1007025805), resultsTree.Nodes[1].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(2080329061 ^ 2080325335), resultsTree.Nodes[1].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1188957657 ^ 1188980595), WELRENIX.Properties.Resources.Template_TH_Adaptable, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(unchecked(-(-1471515619)) ^ 1471543305), resultsTree.Nodes[2].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383689386), resultsTree.Nodes[2].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-520181530 ^ -520168232), resultsTree.Nodes[2].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-1562532477 ^ -1562521933), WELRENIX.Properties.Resources.Template_TH_Distinguishable, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950738039), resultsTree.Nodes[3].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(315346064 ^ 315340814), resultsTree.Nodes[3].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(unchecked(459544281 - -136496777) ^ 596027830), resultsTree.Nodes[3].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950743083), WELRENIX.Properties.Resources.Template_TH_Keyboard_Accessible, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1333553874 ^ 1333534680), resultsTree.Nodes[4].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(769507703 << 4 ^ -572759496), resultsTree.Nodes[4].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72708528), resultsTree.Nodes[4].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1208552008 >> 6 ^ 18892981), WELRENIX.Properties.Resources.Template_TH_Enough_Time, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(unchecked(-269789172 + -2142251449) ^ 1882938263), resultsTree.Nodes[5].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(~1498605911 ^ -1498586278), resultsTree.Nodes[5].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1626442651 ^ 1626471867), resultsTree.Nodes[5].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(unchecked(-(1641709450)) ^ -1641681646), WELRENIX.Properties.Resources.Template_TH_Seizures_And_Physical_Reactions, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-642219878 ^ -642189612), resultsTree.Nodes[6].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138871656), resultsTree.Nodes[6].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-1951294378 ^ -1951274324), resultsTree.Nodes[6].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1189027055), WELRENIX.Properties.Resources.Template_TH_Navigable, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796553349), resultsTree.Nodes[7].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-1824035525 ^ -1824056767), resultsTree.Nodes[7].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796553329), resultsTree.Nodes[7].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30425774), WELRENIX.Properties.Resources.Template_TH_Input_Modalities, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(~-1389922345 ^ 1389952998), resultsTree.Nodes[8].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1935349115 ^ 1935371645), resultsTree.Nodes[8].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(unchecked(-(2041915372)) ^ -2041929686), resultsTree.Nodes[8].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(285057297 ^ 285068985), WELRENIX.Properties.Resources.Template_TH_Readable, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107328042), resultsTree.Nodes[9].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-939491779 >> 1 ^ -469743744), resultsTree.Nodes[9].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(unchecked(-1975348383 - 1975648920) ^ 343992335), resultsTree.Nodes[9].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-1562532477 ^ -1562520139), WELRENIX.Properties.Resources.Template_TH_Predictable, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(941272533 ^ 941282619), resultsTree.Nodes[10].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881537734), resultsTree.Nodes[10].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(unchecked(-(694742384)) ^ -694719526), resultsTree.Nodes[10].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-176909953 << 5 ^ -1366141288), WELRENIX.Properties.Resources.Template_TH_Input_Assistance, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976911579), resultsTree.Nodes[11].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343161497), resultsTree.Nodes[11].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881537576), resultsTree.Nodes[11].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(625945759 ^ 625956521), WELRENIX.Properties.Resources.Template_TH_Compatible, false, 1));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(136517628 ^ 136539568), resultsTree.Nodes[12].GetValue(1).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343161127), resultsTree.Nodes[12].GetValue(2).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395748779), resultsTree.Nodes[12].GetValue(3).ToString(), true, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976909743), WELRENIX.Properties.Resources.Template_Lbl_Version, false, 0));
            string versionKey = ResourceKeys.StringLookup.GetMessage(1344253222 << 5 ^ 66442708);
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            int? build = NullableSource.ValueHolder.Value;
            string buildSuffix = build.HasValue
                ? string.Format(ResourceKeys.StringLookup.GetMessage(-1006953202 ^ -1006954166), build.Value)
                : string.Empty;
            checkpointTests.Add((versionKey, string.Concat(version, buildSuffix), false, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082689202), WELRENIX.Properties.Resources.Template_Lbl_OS, false, 0));
            checkpointTests.Add((ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025271540), ResourceKeys.StringLookup.GetMessage(unchecked(-269789172 + -2142251449) ^ 1882939141), false, 0));
            List<(string, string, bool, int)> descriptors = checkpointTests;
            var groups = new List<(string, string, bool, int)> {
                (ResourceKeys.StringLookup.GetMessage(unchecked(-(2041915372)) ^ -2041927300), WELRENIX.Properties.Resources.Template_Lbl_Title, false, 0),
                (ResourceKeys.StringLookup.GetMessage(-1589474483 ^ -1589446093), WELRENIX.Properties.Resources.Template_Lbl_Filename, false, 0),
                (ResourceKeys.StringLookup.GetMessage(941272533 ^ 941284431), WELRENIX.Properties.Resources.Template_Lbl_Language, false, 0),
                (ResourceKeys.StringLookup.GetMessage(unchecked(-575197598 + -1960064289) ^ 1759676663), WELRENIX.Properties.Resources.Template_Lbl_Tags, true, 0),
                (ResourceKeys.StringLookup.GetMessage(817103016 ^ 817131874), WELRENIX.Properties.Resources.Template_Lbl_Pages, true, 0),
                (ResourceKeys.StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383688542), WELRENIX.Properties.Resources.Template_Lbl_Size, true, 0),
                (ResourceKeys.StringLookup.GetMessage(1136729771 ^ -1378469942 ^ -300459883), summaryLabel.Text, false, 0),
                (ResourceKeys.StringLookup.GetMessage(unchecked(-(836421526)) ^ -836416926), WELRENIX.Properties.Resources.Template_Lbl_Date_Time, false, 0),
                (ResourceKeys.StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580279665), WELRENIX.Properties.Resources.Template_Lbl_Standard, false, 0)
            };
            var subgroups = new List<(string, string, bool, int)> {
                (ResourceKeys.StringLookup.GetMessage(unchecked(-(2041915372)) ^ -2041927082), WELRENIX.Properties.Resources.Template_H1_WELRENIX_Test_Report, false, 1)
            };
            SaveAccessibilityReport(true, checkpoints, groups, descriptors, subgroups);
        }
    }
}
