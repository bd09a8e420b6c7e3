/*
 * Builds an accessibility test report from the form's current state and passes it to
 * SaveAccessibilityReport as four lists of (key, text, flag, number) tuples. Keys come from
 * ResourceKeys.StringLookup.GetMessage, fixed texts come from the project resources, and live
 * values come from the summary labels, the checkpoint tree and the executing assembly's version.
 * Every value is read at the moment the handler runs, so the labels and checkpointTreeList must
 * already hold the results of a check. Each list keeps the order in which its tuples are added.
 */
namespace AccessibilityReports
{
    internal partial class ReportForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Has the (sender, e) shape of an event handler, but reads neither argument. Its only
        /// output is the SaveAccessibilityReport call at the end; it returns nothing and keeps no
        /// state between runs.
        /// </summary>
        private void BuildTemplateLists(object sender, System.EventArgs e)
        {
            // Ten heading entries that pair a looked-up key with a fixed resource text. The flag
            // is true only for the passed, warned and failed column texts. The number is 0 in
            // every entry.
            System.Collections.Generic.List<(string, string, bool, int)> 
                headings = new System.Collections.Generic.List<(string, string, bool, int)>
            {
                (ResourceKeys.StringLookup.GetMessage(unchecked(-(-1585741749)) ^ 1585715221), WELRENIX.Properties.Resources.Template_H2_Document, false, 0),
                (ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976904943), WELRENIX.Properties.Resources.Template_H2_Result, false, 0),
                (ResourceKeys.StringLookup.GetMessage(-637775386 ^ -637782474), WELRENIX.Properties.Resources.Template_TH_Checkpoint, false, 0),
                (ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976904881), WELRENIX.Properties.Resources.Template_TH_Passed, true, 0),
                (ResourceKeys.StringLookup.GetMessage(51270771 >> 2 ^ 12841700), WELRENIX.Properties.Resources.Template_TH_Warned, true, 0),
                (ResourceKeys.StringLookup.GetMessage(2035183658 ^ 2035161126), WELRENIX.Properties.Resources.Template_TH_Failed, true, 0),
                (ResourceKeys.StringLookup.GetMessage(-1464746784 << 6 ^ 745492512), WELRENIX.Properties.Resources.Template_TH_Basic_Requirements, false, 0),
                (ResourceKeys.StringLookup.GetMessage(unchecked(-(1376176299)) ^ -1376166047), WELRENIX.Properties.Resources.Template_TH_Logical_Structure, false, 0),
                (ResourceKeys.StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796547997), WELRENIX.Properties.Resources.Template_TH_Metadata_And_Settings, false, 0),
                (ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498648460), WELRENIX.Properties.Resources.Template_H2_About_WELRENIX, false, 0)
            };
            // Starts the main rows list with six summary values taken from the form's labels.
            // Everything added below goes after these six, so the order of the Add calls is the
            // order of the rows list.
            System.Collections.Generic.List<(string, string, bool, int)>
            rows = new System.Collections.Generic.List<(string, string, bool, int)>{
                (ResourceKeys.StringLookup.GetMessage(769507703 << 4 ^ -572752118), TruncateWithEllipsis(
                    fileNameLabel.Text,
                    50, false), false, 0),
                (ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65542485), TruncateWithEllipsis(
                    titleLabel.Text,
                    50, true), false, 0),
                (ResourceKeys.StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023124824), 
                    resultLabel.Text,
                    false, 0),
                (ResourceKeys.StringLookup.GetMessage(-748508215 >> 1 ^ -374260432), 
                    passedLabel.Text,
                    true, 0),
                (ResourceKeys.StringLookup.GetMessage(-895765981 ^ -895755569), 
                    warnedLabel.Text,
                    true, 0),
                (ResourceKeys.StringLookup.GetMessage(315346064 ^ 315336086), 
                    failedLabel.Text,
                    true, 0)
            };
            // The date is taken once from DateTime.Now and formatted with a looked-up format string.
            // Running the method again gives a new timestamp, not the time the check ran.
            string dateKey = ResourceKeys.StringLookup.GetMessage(627685273 ^ 627695239);
            System.DateTime now = System.DateTime.Now;
            // DateTime.ToString with a format string applies the current thread culture, so the
            // same moment can produce different text on machines with different regional settings.
            rows.Add((dateKey, now.ToString(ResourceKeys.StringLookup.GetMessage(817103016 ^ 817129960)), 
                false, 0));
            // Both the key and the value of this row are looked up, so nothing in it depends on
            // the form or the check results.
            rows.Add((ResourceKeys.StringLookup.GetMessage(1795043136 ^ 1795048996), ResourceKeys.StringLookup.GetMessage(1387332868 << 2 ^ 1254391188), false, 0));
            // Section row: a fixed resource text with the flag false. From here on, each such row
            // is followed by three rows read from one checkpointTreeList node, and those three
            // rows have the flag true.
            rows.Add((ResourceKeys.StringLookup.GetMessage(2076390308 ^ 2076400188), WELRENIX.Properties.Resources.Template_TH_PDF_Syntax, false, 0));
            // Reads columns 1, 2 and 3 of Nodes[0]. The sections below use Nodes[1] through
            // Nodes[10] in turn, so the tree needs at least eleven nodes at this level. Calling
            // ToString on a cell whose value is null throws NullReferenceException, which stops
            // the report before anything is saved.
            rows.Add((ResourceKeys.StringLookup.GetMessage(unchecked(-(1641709450)) ^ -1641682470), 
                checkpointTreeList.Nodes[0].GetValue(1).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(1046326924 + 520870580) ^ 1567219864),
                checkpointTreeList.Nodes[0].GetValue(2).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(1344253222 << 5 ^ 66440900),
                checkpointTreeList.Nodes[0].GetValue(3).ToString(), 
                true, 0));
            // Same pattern as above, for Nodes[1]. Moving a section or reordering the tree's nodes
            // shifts which counts appear under which heading, because the pairing depends only on
            // the fixed index.
            rows.Add((ResourceKeys.StringLookup.GetMessage(1935349115 ^ 1935376203), WELRENIX.Properties.Resources.Template_TH_Fonts, false, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(1126090649 >> 1 ^ 563022216),
                checkpointTreeList.Nodes[1].GetValue(1).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(-575197598 + -1960064289) ^ 1759679271),
                checkpointTreeList.Nodes[1].GetValue(2).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-1674534258 ^ -1674524666),
                checkpointTreeList.Nodes[1].GetValue(3).ToString(), 
                true, 0));
            // Section row for Nodes[2]. Its key comes from the same expression as the third
            // heading entry's key, but a different value is XORed in, so the two keys are separate
            // lookups.
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-637775386 ^ -637781172),
                WELRENIX.Properties.Resources.Template_TH_Content, 
                false, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023124318),
                checkpointTreeList.Nodes[2].GetValue(1).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(-(-1471515619)) ^ 1471537415),
                checkpointTreeList.Nodes[2].GetValue(2).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028822449),
                checkpointTreeList.Nodes[2].GetValue(3).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(1029908452 + 410105151) ^ 1440003603),
                WELRENIX.Properties.Resources.Template_TH_Embedded_Files, 
                false, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(-(1376176299)) ^ -1376166895),
                checkpointTreeList.Nodes[3].GetValue(1).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-2040297712 ^ -2040271768),
                checkpointTreeList.Nodes[3].GetValue(2).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-1589474483 ^ -1589452575),
                checkpointTreeList.Nodes[3].GetValue(3).ToString(), 
                true, 0));
            // Section row for Nodes[4]. The three rows after it follow the same column order as
            // every other section: 1, 2, 3.
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-2040297712 ^ -2040271632),
                WELRENIX.Properties.Resources.Template_TH_Natural_Language, 
                false, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(817103016 ^ 817130332),
                checkpointTreeList.Nodes[4].GetValue(1).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(848741205 ^ 848736121),
                checkpointTreeList.Nodes[4].GetValue(2).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(~-1389922345 ^ 1389945932),
                checkpointTreeList.Nodes[4].GetValue(3).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65543517),
                WELRENIX.Properties.Resources.Template_TH_Structure_Elements, 
                false, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(1208552008 >> 6 ^ 18892953),
                checkpointTreeList.Nodes[5].GetValue(1).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(994512607 + 118193772) ^ 1112727975),
                checkpointTreeList.Nodes[5].GetValue(2).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(-(-1440148036)) ^ 1440122732),
                checkpointTreeList.Nodes[5].GetValue(3).ToString(), 
                true, 0));
            // Section row for Nodes[6]. As elsewhere, the key of each row is its own lookup, so a
            // missing message affects only that row.
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084474144),
                WELRENIX.Properties.Resources.Template_TH_Structure_Tree, 
                false, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(~-1876863996 ^ 1876870787),
                checkpointTreeList.Nodes[6].GetValue(1).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(-(1767453179)) ^ -1767464023),
                checkpointTreeList.Nodes[6].GetValue(2).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(~-1389922345 ^ 1389946312),
                checkpointTreeList.Nodes[6].GetValue(3).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(-(-1585741749)) ^ 1585713569),
                WELRENIX.Properties.Resources.Template_TH_Role_Mapping, 
                false, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-520181530 ^ -520173876),
                checkpointTreeList.Nodes[7].GetValue(1).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(1333553874 ^ 1333527688),
                checkpointTreeList.Nodes[7].GetValue(2).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(-(-871608256)) ^ 871612746),
                checkpointTreeList.Nodes[7].GetValue(3).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-1634620076 ^ -1634614290),
                WELRENIX.Properties.Resources.Template_TH_Alternative_Descriptions, 
                false, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-1082873758 ^ -1082865998),
                checkpointTreeList.Nodes[8].GetValue(1).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(189981970 << 2 ^ 759954256),
                checkpointTreeList.Nodes[8].GetValue(2).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(189981970 << 2 ^ 759954216),
                checkpointTreeList.Nodes[8].GetValue(3).ToString(), 
                true, 0));
            // Section row for Nodes[9]. It is followed by the next-to-last block of tree rows.
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(1413536967 ^ 1413526383),
                WELRENIX.Properties.Resources.Template_TH_Metadata, 
                false, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383692032),
                checkpointTreeList.Nodes[9].GetValue(1).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043065423),
                checkpointTreeList.Nodes[9].GetValue(2).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-455327446 ^ -455331548),
                checkpointTreeList.Nodes[9].GetValue(3).ToString(), 
                true, 0));
            // Last section row. Nodes[10] is the highest index read, which sets the minimum node
            // count for the tree.
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395751225),
                WELRENIX.Properties.Resources.Template_TH_Document_Settings, 
                false, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023126960),
                checkpointTreeList.Nodes[10].GetValue(1).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395751305),
                checkpointTreeList.Nodes[10].GetValue(2).ToString(), 
                true, 0));
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-1082873758 ^ -1082861406),
                checkpointTreeList.Nodes[10].GetValue(3).ToString(), 
                true, 0));
            // Fixed label row placed before the row that holds the computed version text.
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-748508215 >> 1 ^ -374266594),
                WELRENIX.Properties.Resources.Template_Lbl_Version, 
                false, 0));
            // The key is looked up before the version and build values are computed. The row
            // itself is added only after buildSuffix is settled.
            string versionKey = ResourceKeys.StringLookup.GetMessage(136517628 ^ 136537832);
            // The version string comes from the assembly that contains this code, in
            // Version.ToString form, which has up to four dot-separated parts.
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // An optional build number. When it is null, nothing is appended to the version; when
            // it holds a value, that value is formatted into a suffix.
            int? build = NullableSource.ValueHolder.Value;
            string buildSuffix;
            if (build.HasValue)
            {
                int buildNumber = build.GetValueOrDefault();
                buildSuffix = string.Format(ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498669970), buildNumber);
            }
            else
                buildSuffix = string.Empty;
            // One row holds the version and the build suffix, concatenated.
            rows.Add(
                (
                    versionKey,
                    string.Concat(version, buildSuffix), 
                    false, 0
                )
            );
            // Fixed label row, followed by a row whose key and value are both looked up.
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1189020617),
                WELRENIX.Properties.Resources.Template_Lbl_OS, 
                false, 0));
            // Last row of the list; the rows list is complete after this Add.
            rows.Add((
                ResourceKeys.StringLookup.GetMessage(unchecked(-(-1440148036)) ^ 1440127750),
                ResourceKeys.StringLookup.GetMessage(-1338279430 ^ -1338308436),
                false, 0));
            // Nine entries in a fixed order. All but one take their text from resources; one
            // copies documentInfoLabel.Text as it reads when the handler runs. The flag is true
            // for the tags, pages and size entries.
            System.Collections.Generic.List<(string, string, bool, int)>
                documentDetails = new System.Collections.Generic.List<(string, string, bool, int)>{
                (
                    ResourceKeys.StringLookup.GetMessage(unchecked(-(-1585741749)) ^ 1585712861),
                    WELRENIX.Properties.Resources.Template_Lbl_Title,
                    false,
                    0
                ),
                (
                    ResourceKeys.StringLookup.GetMessage(189981970 << 2 ^ 759948598),
                    WELRENIX.Properties.Resources.Template_Lbl_Filename, 
                    false, 0),
                (
                    ResourceKeys.StringLookup.GetMessage(1333553874 ^ 1333533512),
                    WELRENIX.Properties.Resources.Template_Lbl_Language, 
                    false, 0),
                (
                    ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555671192), 
                    WELRENIX.Properties.Resources.Template_Lbl_Tags, true, 0
                ),
                (
                    ResourceKeys.StringLookup.GetMessage(unchecked(-(-1585741749)) ^ 1585712767), 
                    WELRENIX.Properties.Resources.Template_Lbl_Pages, 
                    true, 0),
                (
                    ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794516794), 
                    WELRENIX.Properties.Resources.Template_Lbl_Size, 
                    true, 0),
                (
                    ResourceKeys.StringLookup.GetMessage(-1464746784 << 6 ^ 745490932),
                    documentInfoLabel.Text, 
                    false, 0),
                (
                    ResourceKeys.StringLookup.GetMessage(-1434252328 >> 5 ^ -44799402), 
                    WELRENIX.Properties.Resources.Template_Lbl_Date_Time, 
                    false, 0),
                (
                    ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555671816),
                    WELRENIX.Properties.Resources.Template_Lbl_Standard, 
                    false, 0),
            };
            // A single entry. It is the only tuple in the method whose number is 1 rather than 0.
            System.Collections.Generic.List<(string, string, bool, int)>
            reportTitle = new System.Collections.Generic.List<(string, string, bool, int)>{ 
                (ResourceKeys.StringLookup.GetMessage(-1634620076 ^ -1634607338),
                WELRENIX.Properties.Resources.Template_H1_WELRENIX_Test_Report,
                false, 1) 
            };
            // The lists are passed in the order headings, documentDetails, rows, reportTitle,
            // after a first argument of false. This order differs from the order they were built
            // in, so it matters when the signature of SaveAccessibilityReport is changed.
            SaveAccessibilityReport(false, headings, documentDetails, rows, reportTitle);
        }
    }
}
