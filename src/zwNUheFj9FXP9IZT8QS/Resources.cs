namespace zwNUheFj9FXP9IZT8QS {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("zwNUheFj9FXP9IZT8QS.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Both {0} objects are null..
        /// </summary>
        internal static string CompareObjectBothAreNull {
            get {
                return ResourceManager.GetString("CompareObjectBothAreNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The first {0} object is null..
        /// </summary>
        internal static string CompareObjectFirstArgumentIsNull {
            get {
                return ResourceManager.GetString("CompareObjectFirstArgumentIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The second {0} object is null..
        /// </summary>
        internal static string CompareObjectSecondArgumentIsNull {
            get {
                return ResourceManager.GetString("CompareObjectSecondArgumentIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (attribute values differ).
        /// </summary>
        internal static string XmlAttribute_DifferentAttributeDescription {
            get {
                return ResourceManager.GetString("XmlAttribute_DifferentAttributeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (attribute names differ).
        /// </summary>
        internal static string XmlAttribute_DifferentAttributeNameValue {
            get {
                return ResourceManager.GetString("XmlAttribute_DifferentAttributeNameValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to : different attribute value:.
        /// </summary>
        internal static string XmlAttribute_DifferentAttributeValue {
            get {
                return ResourceManager.GetString("XmlAttribute_DifferentAttributeValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to parent node not found.
        /// </summary>
        internal static string XmlCompareNotFoundParentNodeFromNodeList {
            get {
                return ResourceManager.GetString("XmlCompareNotFoundParentNodeFromNodeList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (document declarations differ).
        /// </summary>
        internal static string XmlDocumentsBaseDeclarationDifferences {
            get {
                return ResourceManager.GetString("XmlDocumentsBaseDeclarationDifferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Different document names:.
        /// </summary>
        internal static string XmlDocumentsCompareDifferences {
            get {
                return ResourceManager.GetString("XmlDocumentsCompareDifferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (node names differ).
        /// </summary>
        internal static string XmlNode_DifferentNodeTypeDescription {
            get {
                return ResourceManager.GetString("XmlNode_DifferentNodeTypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Different node name:.
        /// </summary>
        internal static string XmlNode_DifferentNodeTypeValue {
            get {
                return ResourceManager.GetString("XmlNode_DifferentNodeTypeValue", resourceCulture);
            }
        }
    }
}
