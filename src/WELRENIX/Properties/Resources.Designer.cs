namespace WELRENIX.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WELRENIX.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string holding the link to the support FAQs.
        /// </summary>
        internal static string AboutForm_axes4Link {
            get {
                return ResourceManager.GetString("AboutForm_axes4Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string holding the link to more product information.
        /// </summary>
        internal static string AboutForm_MoreInformationLink {
            get {
                return ResourceManager.GetString("AboutForm_MoreInformationLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage AnnotGeneral {
            get {
                object obj = ResourceManager.GetObject("AnnotGeneral", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage AnnotLink {
            get {
                object obj = ResourceManager.GetObject("AnnotLink", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage AnnotWidgetButton {
            get {
                object obj = ResourceManager.GetObject("AnnotWidgetButton", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage AnnotWidgetCheckbox {
            get {
                object obj = ResourceManager.GetObject("AnnotWidgetCheckbox", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage AnnotWidgetDropdown {
            get {
                object obj = ResourceManager.GetObject("AnnotWidgetDropdown", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage AnnotWidgetListbox {
            get {
                object obj = ResourceManager.GetObject("AnnotWidgetListbox", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage AnnotWidgetRadiobutton {
            get {
                object obj = ResourceManager.GetObject("AnnotWidgetRadiobutton", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage AnnotWidgetSignature {
            get {
                object obj = ResourceManager.GetObject("AnnotWidgetSignature", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage AnnotWidgetTextbox {
            get {
                object obj = ResourceManager.GetObject("AnnotWidgetTextbox", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An unexpected error occurred {0}. Please report the following information to support:
        ///
        ///{1}.
        /// </summary>
        internal static string Application_UnhandledException {
            get {
                return ResourceManager.GetString("Application_UnhandledException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage arrow_circle2 {
            get {
                object obj = ResourceManager.GetObject("arrow_circle2", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage evteto_horizontal_gray {
            get {
                object obj = ResourceManager.GetObject("evteto_horizontal_gray", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage chart_column3 {
            get {
                object obj = ResourceManager.GetObject("chart_column3", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage check_disabled {
            get {
                object obj = ResourceManager.GetObject("check_disabled", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage check_disabled_on_grey {
            get {
                object obj = ResourceManager.GetObject("check_disabled_on_grey", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage check_on_grey {
            get {
                object obj = ResourceManager.GetObject("check_on_grey", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage check2 {
            get {
                object obj = ResourceManager.GetObject("check2", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage clipboard_check_edit {
            get {
                object obj = ResourceManager.GetObject("clipboard_check_edit", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage clipboard_checks1 {
            get {
                object obj = ResourceManager.GetObject("clipboard_checks1", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        internal static string CopyDXMenuItemCaption {
            get {
                return ResourceManager.GetString("CopyDXMenuItemCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while trying to generate the PDF file &apos;&apos;{0}&apos;&apos;. Please check if the file is being used or locked by another user, and try again..
        /// </summary>
        internal static string CouldnTOpenPDFReportNNExceptionMessage {
            get {
                return ResourceManager.GetString("CouldnTOpenPDFReportNNExceptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while trying to save the PDF file &apos;&apos;{0}&apos;&apos;. Please check if the file is being used or locked by another user, and try again..
        /// </summary>
        internal static string CouldnTSavePDFReportNNExceptionMessage {
            get {
                return ResourceManager.GetString("CouldnTSavePDFReportNNExceptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading document....
        /// </summary>
        internal static string CreatePreview_CreatePreview_Loading____ {
            get {
                return ResourceManager.GetString("CreatePreview_CreatePreview_Loading____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait....
        /// </summary>
        internal static string CreatePreview_CreatePreview_Please_Wait {
            get {
                return ResourceManager.GetString("CreatePreview_CreatePreview_Please_Wait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage delete_disabled {
            get {
                object obj = ResourceManager.GetObject("delete_disabled", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage delete1 {
            get {
                object obj = ResourceManager.GetObject("delete1", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage document_empty {
            get {
                object obj = ResourceManager.GetObject("document_empty", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage document_filled {
            get {
                object obj = ResourceManager.GetObject("document_filled", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage elements_tree4 {
            get {
                object obj = ResourceManager.GetObject("elements_tree4", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage Error {
            get {
                object obj = ResourceManager.GetObject("Error", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check terminated as a result of a manual cancellation or a time-out..
        /// </summary>
        internal static string ErrorForm_CheckTerminated_Message {
            get {
                return ResourceManager.GetString("ErrorForm_CheckTerminated_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check terminated.
        /// </summary>
        internal static string ErrorForm_CheckTerminated_Title {
            get {
                return ResourceManager.GetString("ErrorForm_CheckTerminated_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] exception {
            get {
                object obj = ResourceManager.GetObject("exception", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All automatically checkable PDF/UA requirements are met..
        /// </summary>
        internal static string ExecutionContext_CheckCompleted_All_automatically_checkable_PDF_UA_requirements_are_met_ {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckCompleted_All_automatically_checkable_PDF_UA_requiremen" +
                        "ts_are_met_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        internal static string ExecutionContext_CheckCompleted_Failed {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckCompleted_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It&apos;s possible that some automatically checkable PDF/UA requirements aren&apos;t met..
        /// </summary>
        internal static string ExecutionContext_CheckCompleted_It_s_possible_that_some_PDF_UA_requirements_aren_t_met_ {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckCompleted_It_s_possible_that_some_PDF_UA_requirements_" +
                        "aren_t_met_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Passed.
        /// </summary>
        internal static string ExecutionContext_CheckCompleted_Passed {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckCompleted_Passed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quality failed.
        /// </summary>
        internal static string ExecutionContext_CheckCompleted_Quality_Failed {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckCompleted_Quality_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quality passed.
        /// </summary>
        internal static string ExecutionContext_CheckCompleted_Quality_Passed {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckCompleted_Quality_Passed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quality warned.
        /// </summary>
        internal static string ExecutionContext_CheckCompleted_Quality_Warned {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckCompleted_Quality_Warned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This PDF file is not PDF/UA compliant. It&apos;s only possible to perform quality checks on it..
        /// </summary>
        internal static string ExecutionContext_CheckCompleted_This_PDF_file_is_not_PDF_UA_compliant_ {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckCompleted_This_PDF_file_is_not_PDF_UA_compliant_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warned.
        /// </summary>
        internal static string ExecutionContext_CheckCompleted_Warned {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckCompleted_Warned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WCAG 2 failed.
        /// </summary>
        internal static string ExecutionContext_CheckCompleted_WCAG2_Failed {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckCompleted_WCAG2_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WCAG 2 passed.
        /// </summary>
        internal static string ExecutionContext_CheckCompleted_WCAG2_Passed {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckCompleted_WCAG2_Passed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WCAG 2 warned.
        /// </summary>
        internal static string ExecutionContext_CheckCompleted_WCAG2_Warned {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckCompleted_WCAG2_Warned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check Terminated.
        /// </summary>
        internal static string ExecutionContext_CheckTerminated {
            get {
                return ResourceManager.GetString("ExecutionContext_CheckTerminated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage eye {
            get {
                object obj = ResourceManager.GetObject("eye", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file &apos;{0}&apos; is deleted or located on an external drive. Would you like to select another file location?.
        /// </summary>
        internal static string FileDoesNotExist {
            get {
                return ResourceManager.GetString("FileDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage folder_document {
            get {
                object obj = ResourceManager.GetObject("folder_document", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage font {
            get {
                object obj = ResourceManager.GetObject("font", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage Globe {
            get {
                object obj = ResourceManager.GetObject("Globe", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF/UA Conformance: This option performs conformance checks against PDF/UA (PDF for Accessibility) and shows all violations against the standard.
        ///
        ///A PDF/UA compliant PDF must be a tagged PDF. It must contain at least one level &apos;H&apos;-heading. It must have a valid document structure and contain artifacts inside the content of the main structure. Content, which is outside the main structure, must be pagination content. Tables must have header cells and annotations, which are non-link or widget, must be children of at least two parents.
        ///
        ///The logical reading order must match the physical order and it must start at the top left. Headings and other structu [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string HelpToolTipPDFUA {
            get {
                return ResourceManager.GetString("HelpToolTipPDFUA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quality Conformance: This option performs only those PDF/UA and WCAG 2.0 checks of documents that have no explicit standard defined. See PDF/UA Conformance and WCAG 2.0 Conformance for more information..
        /// </summary>
        internal static string HelpToolTipQuality {
            get {
                return ResourceManager.GetString("HelpToolTipQuality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WCAG 2.0 Conformance: This option performs conformance checks against WCAG 2.0 and shows all violations against the standard..
        /// </summary>
        internal static string HelpToolTipWCAG {
            get {
                return ResourceManager.GetString("HelpToolTipWCAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage information {
            get {
                object obj = ResourceManager.GetObject("information", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string holding the link to the license information.
        /// </summary>
        internal static string LicenseCreditUrl {
            get {
                return ResourceManager.GetString("LicenseCreditUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage magnifying_glass {
            get {
                object obj = ResourceManager.GetObject("magnifying_glass", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string MainForm_buttonPdfReport_Click_Error {
            get {
                return ResourceManager.GetString("MainForm_buttonPdfReport_Click_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parsing Error.
        /// </summary>
        internal static string MainForm_buttonStructuralView_Click_Parsing_Error {
            get {
                return ResourceManager.GetString("MainForm_buttonStructuralView_Click_Parsing_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No valid PDF file..
        /// </summary>
        internal static string MainForm_buttonStructuralView_Click_PDF_not_parsable_ {
            get {
                return ResourceManager.GetString("MainForm_buttonStructuralView_Click_PDF_not_parsable_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you want to report the PDF documents with accessibility compliance, please select the folder containing the PDF documents and due to report folder..
        /// </summary>
        internal static string MainForm_DirectoryNull {
            get {
                return ResourceManager.GetString("MainForm_DirectoryNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error: No Document.
        /// </summary>
        internal static string MainForm_Error {
            get {
                return ResourceManager.GetString("MainForm_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to <!doctype html><html><head><style>body {background-color: #EEEEEE; font-family: sans-serif; display:grid; place-items:center; margin: 0;}p {font-size: 100%;}</style></head><body><div><h1>Accessibility checks could not be performed.</h1><p>The PDF file you opened contains errors that make it impossible to test the unspecified path.</p></div></body></html>.
        /// </summary>
        internal static string MainForm_ErrorHtmlMessage_H1 {
            get {
                return ResourceManager.GetString("MainForm_ErrorHtmlMessage_H1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  .
        /// </summary>
        internal static string MainForm_ErrorHtmlMessage_P {
            get {
                return ResourceManager.GetString("MainForm_ErrorHtmlMessage_P", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logo file not found..
        /// </summary>
        internal static string MainForm_LoadLogos_Logo_file_not_found_ {
            get {
                return ResourceManager.GetString("MainForm_LoadLogos_Logo_file_not_found_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF file did not open.
        /// </summary>
        internal static string MainForm_OpenDocument_ {
            get {
                return ResourceManager.GetString("MainForm_OpenDocument_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The accessibility checks could not be performed..
        /// </summary>
        internal static string MainForm_OpenDocument_CheckRunnerException {
            get {
                return ResourceManager.GetString("MainForm_OpenDocument_CheckRunnerException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corrupted PDF file..
        /// </summary>
        internal static string MainForm_OpenDocument_Corrupted_PDF_document {
            get {
                return ResourceManager.GetString("MainForm_OpenDocument_Corrupted_PDF_document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected error: {0}.
        /// </summary>
        internal static string MainForm_OpenDocument_Unexpected_error___0_ {
            get {
                return ResourceManager.GetString("MainForm_OpenDocument_Unexpected_error___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (no language).
        /// </summary>
        internal static string MainForm_ReadLanguage__no_language_ {
            get {
                return ResourceManager.GetString("MainForm_ReadLanguage__no_language_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logo file corrupt..
        /// </summary>
        internal static string MainForm_ReadRecords_Logo_file_corrupt_ {
            get {
                return ResourceManager.GetString("MainForm_ReadRecords_Logo_file_corrupt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (no tags).
        /// </summary>
        internal static string MainForm_ReadTagsCount__no_tags_ {
            get {
                return ResourceManager.GetString("MainForm_ReadTagsCount__no_tags_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (no title).
        /// </summary>
        internal static string MainForm_ReadTitle__no_title_ {
            get {
                return ResourceManager.GetString("MainForm_ReadTitle__no_title_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content:.
        /// </summary>
        internal static string MainForm_ResetSumary_Content {
            get {
                return ResourceManager.GetString("MainForm_ResetSumary_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fonts:.
        /// </summary>
        internal static string MainForm_ResetSumary_Fonts {
            get {
                return ResourceManager.GetString("MainForm_ResetSumary_Fonts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To view the PDF documents, the Microsoft Edge WebView2 Runtime must be installed..
        /// </summary>
        internal static string MainForm_WebView2InstallationFailed_Text {
            get {
                return ResourceManager.GetString("MainForm_WebView2InstallationFailed_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage MarkedContent {
            get {
                object obj = ResourceManager.GetObject("MarkedContent", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage navigate_down1 {
            get {
                object obj = ResourceManager.GetObject("navigate_down1", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage navigate_up1 {
            get {
                object obj = ResourceManager.GetObject("navigate_up1", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage WELRENIX_logo {
            get {
                object obj = ResourceManager.GetObject("WELRENIX_logo", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] WELRENIX_report_PDF_UA_2023 {
            get {
                object obj = ResourceManager.GetObject("WELRENIX_report_PDF_UA_2023", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] WELRENIX_report_WCAG_2023 {
            get {
                object obj = ResourceManager.GetObject("WELRENIX_report_WCAG_2023", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage program_error {
            get {
                object obj = ResourceManager.GetObject("program_error", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage question_icon {
            get {
                object obj = ResourceManager.GetObject("question_icon", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage registry {
            get {
                object obj = ResourceManager.GetObject("registry", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] report_template_de {
            get {
                object obj = ResourceManager.GetObject("report_template_de", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] report_template_en {
            get {
                object obj = ResourceManager.GetObject("report_template_en", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to After a line feed caused by a manual line break no soft hyphen appears..
        /// </summary>
        internal static string ScreenReaderPreview_SoftHyphenTooltip {
            get {
                return ResourceManager.GetString("ScreenReaderPreview_SoftHyphenTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage ShapeFormXObject {
            get {
                object obj = ResourceManager.GetObject("ShapeFormXObject", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage ShapeImage {
            get {
                object obj = ResourceManager.GetObject("ShapeImage", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage ShapePath {
            get {
                object obj = ResourceManager.GetObject("ShapePath", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage ShapeText {
            get {
                object obj = ResourceManager.GetObject("ShapeText", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage sign_forbidden {
            get {
                object obj = ResourceManager.GetObject("sign_forbidden", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage sign_forbidden_disabled {
            get {
                object obj = ResourceManager.GetObject("sign_forbidden_disabled", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage sign_forbidden_disabled_on_grey {
            get {
                object obj = ResourceManager.GetObject("sign_forbidden_disabled_on_grey", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage sign_warning_disabled {
            get {
                object obj = ResourceManager.GetObject("sign_warning_disabled", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage sign_warning_disabled_on_grey {
            get {
                object obj = ResourceManager.GetObject("sign_warning_disabled_on_grey", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage sign_warning_on_grey {
            get {
                object obj = ResourceManager.GetObject("sign_warning_on_grey", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage sign_warning1 {
            get {
                object obj = ResourceManager.GetObject("sign_warning1", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buttons.
        /// </summary>
        internal static string Statistics_CountFormFields_Button {
            get {
                return ResourceManager.GetString("Statistics_CountFormFields_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check Boxes.
        /// </summary>
        internal static string Statistics_CountFormFields_Check_Box {
            get {
                return ResourceManager.GetString("Statistics_CountFormFields_Check_Box", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Combo Boxes.
        /// </summary>
        internal static string Statistics_CountFormFields_Combo_Box {
            get {
                return ResourceManager.GetString("Statistics_CountFormFields_Combo_Box", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List Boxes.
        /// </summary>
        internal static string Statistics_CountFormFields_List_Box {
            get {
                return ResourceManager.GetString("Statistics_CountFormFields_List_Box", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio Buttons.
        /// </summary>
        internal static string Statistics_CountFormFields_Radio_Button {
            get {
                return ResourceManager.GetString("Statistics_CountFormFields_Radio_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signature Fields.
        /// </summary>
        internal static string Statistics_CountFormFields_Signature_Field {
            get {
                return ResourceManager.GetString("Statistics_CountFormFields_Signature_Field", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Fields.
        /// </summary>
        internal static string Statistics_CountFormFields_Text_Field {
            get {
                return ResourceManager.GetString("Statistics_CountFormFields_Text_Field", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Annotations.
        /// </summary>
        internal static string Statistics_InitAnnotations_Annotations {
            get {
                return ResourceManager.GetString("Statistics_InitAnnotations_Annotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form Fields.
        /// </summary>
        internal static string Statistics_InitFormfields_Form_Fields {
            get {
                return ResourceManager.GetString("Statistics_InitFormfields_Form_Fields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure Elements.
        /// </summary>
        internal static string Statistics_InitStructureElements_Structure_Elements {
            get {
                return ResourceManager.GetString("Statistics_InitStructureElements_Structure_Elements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructAnnotation {
            get {
                object obj = ResourceManager.GetObject("StructAnnotation", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructArt {
            get {
                object obj = ResourceManager.GetObject("StructArt", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructBibEntry {
            get {
                object obj = ResourceManager.GetObject("StructBibEntry", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructBlockQuote {
            get {
                object obj = ResourceManager.GetObject("StructBlockQuote", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructCaption {
            get {
                object obj = ResourceManager.GetObject("StructCaption", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructCode {
            get {
                object obj = ResourceManager.GetObject("StructCode", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructDiv {
            get {
                object obj = ResourceManager.GetObject("StructDiv", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructDocument {
            get {
                object obj = ResourceManager.GetObject("StructDocument", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructError {
            get {
                object obj = ResourceManager.GetObject("StructError", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructFigure {
            get {
                object obj = ResourceManager.GetObject("StructFigure", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructForm {
            get {
                object obj = ResourceManager.GetObject("StructForm", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructFormula {
            get {
                object obj = ResourceManager.GetObject("StructFormula", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructH {
            get {
                object obj = ResourceManager.GetObject("StructH", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructH1 {
            get {
                object obj = ResourceManager.GetObject("StructH1", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructH2 {
            get {
                object obj = ResourceManager.GetObject("StructH2", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructH3 {
            get {
                object obj = ResourceManager.GetObject("StructH3", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructH4 {
            get {
                object obj = ResourceManager.GetObject("StructH4", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructH5 {
            get {
                object obj = ResourceManager.GetObject("StructH5", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructH6 {
            get {
                object obj = ResourceManager.GetObject("StructH6", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructIndex {
            get {
                object obj = ResourceManager.GetObject("StructIndex", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructL {
            get {
                object obj = ResourceManager.GetObject("StructL", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructLbl {
            get {
                object obj = ResourceManager.GetObject("StructLbl", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructLBody {
            get {
                object obj = ResourceManager.GetObject("StructLBody", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructLI {
            get {
                object obj = ResourceManager.GetObject("StructLI", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructLink {
            get {
                object obj = ResourceManager.GetObject("StructLink", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructNonStruct {
            get {
                object obj = ResourceManager.GetObject("StructNonStruct", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructNote {
            get {
                object obj = ResourceManager.GetObject("StructNote", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructP {
            get {
                object obj = ResourceManager.GetObject("StructP", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructPart {
            get {
                object obj = ResourceManager.GetObject("StructPart", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructPrivate {
            get {
                object obj = ResourceManager.GetObject("StructPrivate", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructQuote {
            get {
                object obj = ResourceManager.GetObject("StructQuote", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructRB {
            get {
                object obj = ResourceManager.GetObject("StructRB", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructReference {
            get {
                object obj = ResourceManager.GetObject("StructReference", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructRP {
            get {
                object obj = ResourceManager.GetObject("StructRP", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructRT {
            get {
                object obj = ResourceManager.GetObject("StructRT", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructRuby {
            get {
                object obj = ResourceManager.GetObject("StructRuby", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructSect {
            get {
                object obj = ResourceManager.GetObject("StructSect", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructSpan {
            get {
                object obj = ResourceManager.GetObject("StructSpan", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructTable {
            get {
                object obj = ResourceManager.GetObject("StructTable", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructTBody {
            get {
                object obj = ResourceManager.GetObject("StructTBody", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructTD {
            get {
                object obj = ResourceManager.GetObject("StructTD", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructTFoot {
            get {
                object obj = ResourceManager.GetObject("StructTFoot", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructTH {
            get {
                object obj = ResourceManager.GetObject("StructTH", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructTHead {
            get {
                object obj = ResourceManager.GetObject("StructTHead", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructTOC {
            get {
                object obj = ResourceManager.GetObject("StructTOC", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructTOCI {
            get {
                object obj = ResourceManager.GetObject("StructTOCI", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructTR {
            get {
                object obj = ResourceManager.GetObject("StructTR", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alternate Field Name.
        /// </summary>
        internal static string StructuralView_AddAnnotationProperties_AlternateFieldNameTU {
            get {
                return ResourceManager.GetString("StructuralView_AddAnnotationProperties_AlternateFieldNameTU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attributes.
        /// </summary>
        internal static string StructuralView_AddAttributes_Attributes {
            get {
                return ResourceManager.GetString("StructuralView_AddAttributes_Attributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checked.
        /// </summary>
        internal static string StructuralView_AddAttributes_Checked {
            get {
                return ResourceManager.GetString("StructuralView_AddAttributes_Checked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string StructuralView_AddAttributes_Desc {
            get {
                return ResourceManager.GetString("StructuralView_AddAttributes_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actual Text.
        /// </summary>
        internal static string StructuralView_AddMarkedContentproperties_Actual_Text {
            get {
                return ResourceManager.GetString("StructuralView_AddMarkedContentproperties_Actual_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alternate Text.
        /// </summary>
        internal static string StructuralView_AddMarkedContentproperties_Alternate_Text {
            get {
                return ResourceManager.GetString("StructuralView_AddMarkedContentproperties_Alternate_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expansion Text.
        /// </summary>
        internal static string StructuralView_AddMarkedContentproperties_Expansion_Text {
            get {
                return ResourceManager.GetString("StructuralView_AddMarkedContentproperties_Expansion_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        internal static string StructuralView_AddMarkedContentproperties_Language {
            get {
                return ResourceManager.GetString("StructuralView_AddMarkedContentproperties_Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page.
        /// </summary>
        internal static string StructuralView_backgroundWorker1_DoWork_Page_ {
            get {
                return ResourceManager.GetString("StructuralView_backgroundWorker1_DoWork_Page_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        internal static string StructuralView_UpdateProperties_General {
            get {
                return ResourceManager.GetString("StructuralView_UpdateProperties_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role.
        /// </summary>
        internal static string StructuralView_UpdateProperties_Role {
            get {
                return ResourceManager.GetString("StructuralView_UpdateProperties_Role", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        internal static string StructuralView_UpdateProperties_Title {
            get {
                return ResourceManager.GetString("StructuralView_UpdateProperties_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructWarichu {
            get {
                object obj = ResourceManager.GetObject("StructWarichu", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructWP {
            get {
                object obj = ResourceManager.GetObject("StructWP", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage StructWT {
            get {
                object obj = ResourceManager.GetObject("StructWT", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errors.
        /// </summary>
        internal static string SummaryErrors {
            get {
                return ResourceManager.GetString("SummaryErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No tags.
        /// </summary>
        internal static string SummaryNoTags {
            get {
                return ResourceManager.GetString("SummaryNoTags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parse Errors.
        /// </summary>
        internal static string SummaryParseErrors {
            get {
                return ResourceManager.GetString("SummaryParseErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Passed Tests.
        /// </summary>
        internal static string SummaryPassed {
            get {
                return ResourceManager.GetString("SummaryPassed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warnings.
        /// </summary>
        internal static string SummaryWarnings {
            get {
                return ResourceManager.GetString("SummaryWarnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type DevExpress.Utils.Svg.SvgImage.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage tag {
            get {
                object obj = ResourceManager.GetObject("tag", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creator.
        /// </summary>
        internal static string Template_Creator {
            get {
                return ResourceManager.GetString("Template_Creator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview illustration.
        /// </summary>
        internal static string Template_Document_Preview_Alt_Text {
            get {
                return ResourceManager.GetString("Template_Document_Preview_Alt_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WELRENIX Test Report.
        /// </summary>
        internal static string Template_H1_WELRENIX_Test_Report {
            get {
                return ResourceManager.GetString("Template_H1_WELRENIX_Test_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        internal static string Template_H1_WELRENIX_Test_Report_Outline_Prefix {
            get {
                return ResourceManager.GetString("Template_H1_WELRENIX_Test_Report_Outline_Prefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to About WELRENIX.
        /// </summary>
        internal static string Template_H2_About_WELRENIX {
            get {
                return ResourceManager.GetString("Template_H2_About_WELRENIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document.
        /// </summary>
        internal static string Template_H2_Document {
            get {
                return ResourceManager.GetString("Template_H2_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result.
        /// </summary>
        internal static string Template_H2_Result {
            get {
                return ResourceManager.GetString("Template_H2_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        internal static string Template_Language {
            get {
                return ResourceManager.GetString("Template_Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date/Time.
        /// </summary>
        internal static string Template_Lbl_Date_Time {
            get {
                return ResourceManager.GetString("Template_Lbl_Date_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filename.
        /// </summary>
        internal static string Template_Lbl_Filename {
            get {
                return ResourceManager.GetString("Template_Lbl_Filename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        internal static string Template_Lbl_Language {
            get {
                return ResourceManager.GetString("Template_Lbl_Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operating System.
        /// </summary>
        internal static string Template_Lbl_OS {
            get {
                return ResourceManager.GetString("Template_Lbl_OS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pages.
        /// </summary>
        internal static string Template_Lbl_Pages {
            get {
                return ResourceManager.GetString("Template_Lbl_Pages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size.
        /// </summary>
        internal static string Template_Lbl_Size {
            get {
                return ResourceManager.GetString("Template_Lbl_Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard.
        /// </summary>
        internal static string Template_Lbl_Standard {
            get {
                return ResourceManager.GetString("Template_Lbl_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tags.
        /// </summary>
        internal static string Template_Lbl_Tags {
            get {
                return ResourceManager.GetString("Template_Lbl_Tags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        internal static string Template_Lbl_Title {
            get {
                return ResourceManager.GetString("Template_Lbl_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        internal static string Template_Lbl_Version {
            get {
                return ResourceManager.GetString("Template_Lbl_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Producer.
        /// </summary>
        internal static string Template_Producer {
            get {
                return ResourceManager.GetString("Template_Producer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adaptable.
        /// </summary>
        internal static string Template_TH_Adaptable {
            get {
                return ResourceManager.GetString("Template_TH_Adaptable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alternative Descriptions.
        /// </summary>
        internal static string Template_TH_Alternative_Descriptions {
            get {
                return ResourceManager.GetString("Template_TH_Alternative_Descriptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic Requirements.
        /// </summary>
        internal static string Template_TH_Basic_Requirements {
            get {
                return ResourceManager.GetString("Template_TH_Basic_Requirements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checkpoint.
        /// </summary>
        internal static string Template_TH_Checkpoint {
            get {
                return ResourceManager.GetString("Template_TH_Checkpoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compatible.
        /// </summary>
        internal static string Template_TH_Compatible {
            get {
                return ResourceManager.GetString("Template_TH_Compatible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content.
        /// </summary>
        internal static string Template_TH_Content {
            get {
                return ResourceManager.GetString("Template_TH_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distinguishable.
        /// </summary>
        internal static string Template_TH_Distinguishable {
            get {
                return ResourceManager.GetString("Template_TH_Distinguishable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Settings.
        /// </summary>
        internal static string Template_TH_Document_Settings {
            get {
                return ResourceManager.GetString("Template_TH_Document_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Embedded Files.
        /// </summary>
        internal static string Template_TH_Embedded_Files {
            get {
                return ResourceManager.GetString("Template_TH_Embedded_Files", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enough Time.
        /// </summary>
        internal static string Template_TH_Enough_Time {
            get {
                return ResourceManager.GetString("Template_TH_Enough_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        internal static string Template_TH_Failed {
            get {
                return ResourceManager.GetString("Template_TH_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fonts.
        /// </summary>
        internal static string Template_TH_Fonts {
            get {
                return ResourceManager.GetString("Template_TH_Fonts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Assistance.
        /// </summary>
        internal static string Template_TH_Input_Assistance {
            get {
                return ResourceManager.GetString("Template_TH_Input_Assistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Modalities Agnostic.
        /// </summary>
        internal static string Template_TH_Input_Modalities {
            get {
                return ResourceManager.GetString("Template_TH_Input_Modalities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyboard Accessible.
        /// </summary>
        internal static string Template_TH_Keyboard_Accessible {
            get {
                return ResourceManager.GetString("Template_TH_Keyboard_Accessible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logical Structure.
        /// </summary>
        internal static string Template_TH_Logical_Structure {
            get {
                return ResourceManager.GetString("Template_TH_Logical_Structure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata.
        /// </summary>
        internal static string Template_TH_Metadata {
            get {
                return ResourceManager.GetString("Template_TH_Metadata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metadata and Settings.
        /// </summary>
        internal static string Template_TH_Metadata_And_Settings {
            get {
                return ResourceManager.GetString("Template_TH_Metadata_And_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Natural Language.
        /// </summary>
        internal static string Template_TH_Natural_Language {
            get {
                return ResourceManager.GetString("Template_TH_Natural_Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigable.
        /// </summary>
        internal static string Template_TH_Navigable {
            get {
                return ResourceManager.GetString("Template_TH_Navigable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operable.
        /// </summary>
        internal static string Template_TH_Operable {
            get {
                return ResourceManager.GetString("Template_TH_Operable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Passed.
        /// </summary>
        internal static string Template_TH_Passed {
            get {
                return ResourceManager.GetString("Template_TH_Passed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF Syntax.
        /// </summary>
        internal static string Template_TH_PDF_Syntax {
            get {
                return ResourceManager.GetString("Template_TH_PDF_Syntax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Perceivable.
        /// </summary>
        internal static string Template_TH_Perceivable {
            get {
                return ResourceManager.GetString("Template_TH_Perceivable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Predictable.
        /// </summary>
        internal static string Template_TH_Predictable {
            get {
                return ResourceManager.GetString("Template_TH_Predictable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Readable.
        /// </summary>
        internal static string Template_TH_Readable {
            get {
                return ResourceManager.GetString("Template_TH_Readable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robust.
        /// </summary>
        internal static string Template_TH_Robust {
            get {
                return ResourceManager.GetString("Template_TH_Robust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role Mapping.
        /// </summary>
        internal static string Template_TH_Role_Mapping {
            get {
                return ResourceManager.GetString("Template_TH_Role_Mapping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seizures and Physical Reactions.
        /// </summary>
        internal static string Template_TH_Seizures_And_Physical_Reactions {
            get {
                return ResourceManager.GetString("Template_TH_Seizures_And_Physical_Reactions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure Elements.
        /// </summary>
        internal static string Template_TH_Structure_Elements {
            get {
                return ResourceManager.GetString("Template_TH_Structure_Elements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structure Tree.
        /// </summary>
        internal static string Template_TH_Structure_Tree {
            get {
                return ResourceManager.GetString("Template_TH_Structure_Tree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Alternatives.
        /// </summary>
        internal static string Template_TH_Text_Alternatives {
            get {
                return ResourceManager.GetString("Template_TH_Text_Alternatives", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Based Media.
        /// </summary>
        internal static string Template_TH_Time_Based_Media {
            get {
                return ResourceManager.GetString("Template_TH_Time_Based_Media", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Understandable.
        /// </summary>
        internal static string Template_TH_Understandable {
            get {
                return ResourceManager.GetString("Template_TH_Understandable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warned.
        /// </summary>
        internal static string Template_TH_Warned {
            get {
                return ResourceManager.GetString("Template_TH_Warned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsupported standard.
        /// </summary>
        internal static string UnsupportedStandardCaption {
            get {
                return ResourceManager.GetString("UnsupportedStandardCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected document can&apos;t be validated against the standard &apos;&apos;{0}&apos;&apos;.
        /// </summary>
        internal static string UnsupportedStandardFormatMessage {
            get {
                return ResourceManager.GetString("UnsupportedStandardFormatMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Screen Reader Preview.
        /// </summary>
        internal static string WindowCaptionPreview {
            get {
                return ResourceManager.GetString("WindowCaptionPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        internal static string WindowCaptionReport {
            get {
                return ResourceManager.GetString("WindowCaptionReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Statistics.
        /// </summary>
        internal static string WindowCaptionStatistics {
            get {
                return ResourceManager.GetString("WindowCaptionStatistics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Structural View.
        /// </summary>
        internal static string WindowCaptionStructuralView {
            get {
                return ResourceManager.GetString("WindowCaptionStructuralView", resourceCulture);
            }
        }
    }
}
