using System.Collections.Generic;

/// <summary>
/// The character collection a CMap uses: the Registry, Ordering and Supplement of its
/// CIDSystemInfo.
/// </summary>
internal struct CharacterCollection
{
    public CharacterCollection(string registry, string ordering, int supplement)
    {
        Registry = registry;
        Ordering = ordering;
        Supplement = supplement;
    }

    public string Registry { get; }

    public string Ordering { get; }

    public int Supplement { get; }
}

/// <summary>
/// The predefined CMaps a PDF may name as a Type 0 font's Encoding, each with the character
/// collection it uses.
/// </summary>
internal static class PredefinedCMapRegistry
{
    private static readonly Dictionary<string, CharacterCollection> CMaps = new Dictionary<string, CharacterCollection>();

    static PredefinedCMapRegistry()
    {
        Add("GB1", 0, "GB-EUC-H", "GB-EUC-V", "GBpc-EUC-H", "GBpc-EUC-V");
        Add("GB1", 2, "GBK-EUC-H", "GBK-EUC-V", "GBKp-EUC-H", "GBKp-EUC-V");
        Add("GB1", 4, "GBK2K-H", "GBK2K-V", "UniGB-UCS2-H", "UniGB-UCS2-V", "UniGB-UTF16-H", "UniGB-UTF16-V");
        Add("CNS1", 0, "B5pc-H", "B5pc-V", "ETen-B5-H", "ETen-B5-V", "ETenms-B5-H", "ETenms-B5-V", "CNS-EUC-H", "CNS-EUC-V");
        Add("CNS1", 3, "HKscs-B5-H", "HKscs-B5-V", "UniCNS-UCS2-H", "UniCNS-UCS2-V");
        Add("CNS1", 4, "UniCNS-UTF16-H", "UniCNS-UTF16-V");
        Add("Japan1", 1, "83pv-RKSJ-H", "90pv-RKSJ-H", "Add-RKSJ-H", "Add-RKSJ-V", "EUC-H", "EUC-V", "H", "V");
        Add("Japan1", 2, "90ms-RKSJ-H", "90ms-RKSJ-V", "90msp-RKSJ-H", "90msp-RKSJ-V", "Ext-RKSJ-H", "Ext-RKSJ-V");
        Add("Japan1", 4, "UniJIS-UCS2-H", "UniJIS-UCS2-V", "UniJIS-UCS2-HW-H", "UniJIS-UCS2-HW-V");
        Add("Japan1", 5, "UniJIS-UTF16-H", "UniJIS-UTF16-V");
        Add("Korea1", 0, "KSC-EUC-H", "KSC-EUC-V", "KSCpc-EUC-H");
        Add("Korea1", 1, "KSCms-UHC-H", "KSCms-UHC-V", "KSCms-UHC-HW-H", "KSCms-UHC-HW-V", "UniKS-UCS2-H", "UniKS-UCS2-V");
        Add("Korea1", 2, "UniKS-UTF16-H", "UniKS-UTF16-V");
        Add("Identity", 0, "Identity-H", "Identity-V");
    }

    private static void Add(string ordering, int supplement, params string[] names)
    {
        foreach (string name in names)
            CMaps.Add(name, new CharacterCollection("Adobe", ordering, supplement));
    }

    /// <summary>
    /// The character collection of the predefined CMap of that name (case-sensitive, as PDF
    /// names are); null for a name that is no predefined CMap.
    /// </summary>
    public static CharacterCollection? Lookup(string name)
    {
        return name != null && CMaps.TryGetValue(name, out CharacterCollection collection) ? collection : (CharacterCollection?)null;
    }
}
