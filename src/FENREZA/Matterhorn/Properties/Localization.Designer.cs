namespace FENREZA.Matterhorn.Properties {
    using System;
    
    
    internal partial class Resources {
        
        public static string CheckWarnTOCInappropriateUse {
            get {
                return ResourceManager.GetString("CheckWarnTOCInappropriateUse", resourceCulture);
            }
        }
        
        public static string CheckWarnTOCTagAsRoot {
            get {
                return ResourceManager.GetString("CheckWarnTOCTagAsRoot", resourceCulture);
            }
        }
        
        public static string CheckWarnValidLanguagePrimaryTagI {
            get {
                return ResourceManager.GetString("CheckWarnValidLanguagePrimaryTagI", resourceCulture);
            }
        }
        
        public static string CheckWarnWarichuInappropriateUse {
            get {
                return ResourceManager.GetString("CheckWarnWarichuInappropriateUse", resourceCulture);
            }
        }
        
        public static string CheckWarnWarichuTagAsRoot {
            get {
                return ResourceManager.GetString("CheckWarnWarichuTagAsRoot", resourceCulture);
            }
        }
        
        public static string SummaryErrors {
            get {
                return ResourceManager.GetString("SummaryErrors", resourceCulture);
            }
        }
        
        public static string SummaryNoTags {
            get {
                return ResourceManager.GetString("SummaryNoTags", resourceCulture);
            }
        }
        
        public static string SummaryParseErrors {
            get {
                return ResourceManager.GetString("SummaryParseErrors", resourceCulture);
            }
        }
        
        public static string SummaryPassed {
            get {
                return ResourceManager.GetString("SummaryPassed", resourceCulture);
            }
        }
        
        public static string SummaryWarnings {
            get {
                return ResourceManager.GetString("SummaryWarnings", resourceCulture);
            }
        }
        
        public static string THHasAssociatedCells_CheckTHs_TableHeaderCellHasNoAssociatedSubcells {
            get {
                return ResourceManager.GetString("THHasAssociatedCells_CheckTHs_TableHeaderCellHasNoAssociatedSubcells", resourceCulture);
            }
        }
        
        public static string THHasAssociatedCells_GetCaption_TableHeaderCellAssignments {
            get {
                return ResourceManager.GetString("THHasAssociatedCells_GetCaption_TableHeaderCellAssignments", resourceCulture);
            }
        }
        
        public static string WindowCaptionPreview {
            get {
                return ResourceManager.GetString("WindowCaptionPreview", resourceCulture);
            }
        }
        
        public static string WindowCaptionReport {
            get {
                return ResourceManager.GetString("WindowCaptionReport", resourceCulture);
            }
        }
        
        public static string WindowCaptionStatistics {
            get {
                return ResourceManager.GetString("WindowCaptionStatistics", resourceCulture);
            }
        }
        
        public static string WindowCaptionStructuralView {
            get {
                return ResourceManager.GetString("WindowCaptionStructuralView", resourceCulture);
            }
        }
    }
}
