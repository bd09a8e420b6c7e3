namespace FontMetrics {
    using System;

    /// <summary>
    /// A font dictionary whose values are read from its stored entries, with string values
    /// resolved through a string source and defaults returned for missing entries.
    /// </summary>
    internal class FontDictionary :
        FontModel.FontInfoBase {
        #region Fields

        /// <summary>
        /// The source used to resolve string identifiers into strings.
        /// </summary>
        private readonly CffPrograms.ProgramSource source;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public string Version {
            get {
                // Each string entry stores an integer string identifier in its first operand,
                // which the string source turns into text. A missing entry yields null.
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.Version, out object[] a)) {
                    return this.source.GetString((int)a[0]);
                }

                return default;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public string Notice {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.Notice, out object[] a)) {
                    return this.source.GetString((int)a[0]);
                }

                return default;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public string FullName {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.FullName, out object[] a)) {
                    return this.source.GetString((int)a[0]);
                }

                return default;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public string FamilyName {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.FamilyName, out object[] a)) {
                    return this.source.GetString((int)a[0]);
                }

                return default;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public string Weight {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.Weight, out object[] a)) {
                    return this.source.GetString((int)a[0]);
                }

                return default;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public string Trademark {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.Trademark, out object[] a)) {
                    return this.source.GetString((int)a[0]);
                }

                return default;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public bool IsFixedPitch {
            get {
                // The flag is set only when the entry is present and its first operand is nonzero.
                // A missing entry reads as false.
                return this.Entries.TryGetValue(CffDictionaries.DictKey.IsFixedPitch, out object[] a)
                    && (int)a[0] != 0;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public double ItalicAngle {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.ItalicAngle, out object[] a)) {
                    // The operand must already be stored boxed as a double. A boxed int here would
                    // throw an InvalidCastException rather than convert.
                    return (double)a[0];
                }

                // A missing italic angle reads as upright, zero degrees.
                return 0;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public double UnderlinePosition {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.UnderlinePosition, out object[] a)) {
                    return (double)a[0];
                }

                // Without a stored entry, the underline sits 100 units below the baseline.
                return -100;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public double UnderlineThickness {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.UnderlineThickness, out object[] a)) {
                    return (double)a[0];
                }

                // Without a stored entry, the underline is 50 units thick.
                return 50;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int PaintType {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.PaintType, out object[] a)) {
                    return (int)a[0];
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int FontType {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.FontType, out object[] a)) {
                    return (int)a[0];
                }

                // A missing font type reads as 2, not 0, so callers cannot use 0 to detect
                // absence.
                return 2;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public double[] FontMatrix {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.FontMatrix, out object[] a)) {
                    // All six operands are converted to double, whether stored as integers or reals.
                    // A stored matrix must therefore have exactly six numeric operands.
                    return new double[] {
                        Convert.ToDouble(a[0]),
                        Convert.ToDouble(a[1]),
                        Convert.ToDouble(a[2]),
                        Convert.ToDouble(a[3]),
                        Convert.ToDouble(a[4]),
                        Convert.ToDouble(a[5]),
                    };
                }

                // The default matrix scales by 0.001 on both axes with no skew or translation. For
                // example, a glyph coordinate of 500 maps to 0.5 text-space units.
                return new double[] { 0.001, 0, 0, 0.001, 0, 0, };
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int UniqueId {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.UniqueId, out object[] a)) {
                    return (int)a[0];
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public double[] FontBBox {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.FontBBox, out object[] a)) {
                    // The box takes the first four integer operands in their stored order.
                    return new double[] {
                        (int)a[0],
                        (int)a[1],
                        (int)a[2],
                        (int)a[3],
                    };
                }

                // A missing bounding box reads as four zeros. A new array is returned on every
                // call, so callers may modify it.
                return new double[4];
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public double OverlinePosition {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.OverlinePosition, out object[] a)) {
                    return (double)a[0];
                }

                // This has the same default as the underline position, 100 units below the
                // baseline.
                return -100;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int[] BlueValues {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.BlueValues, out object[] a)) {
                    // The operands are copied one by one, so the result has one int per stored
                    // operand. An empty entry yields an empty array.
                    int[] b = new int[a.Length];

                    for (int i = 0; i < a.Length; i++) {
                        b[i] = (int)a[i];
                    }

                    return b;
                }

                // A missing entry yields null rather than an empty array, so callers must check
                // for null.
                return null;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int BlueShift {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.BlueShift, out object[] a)) {
                    return (int)a[0];
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int Encoding {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.Encoding, out object[] a)) {
                    return (int)a[0];
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int ForceBold {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.ForceBold, out object[] a)) {
                    return (int)a[0];
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int MetricsX {
            get {
                // Metrics stores two operands. MetricsX reads the first, and MetricsY reads the
                // second.
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.Metrics, out object[] a)) {
                    return (int)a[0];
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int MetricsY {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.Metrics, out object[] a)) {
                    return (int)a[1];
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int SyntheticBase {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.SyntheticBase, out object[] a)) {
                    return (int)a[0];
                }

                // A value of -1 means no synthetic base is stored, so it cannot be confused with
                // the valid index 0.
                return -1;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public string CharsetName {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.CharsetName, out object[] a)) {
                    return this.source.GetString((int)a[0]);
                }

                return default;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public string EncodingName {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.EncodingName, out object[] a)) {
                    return this.source.GetString((int)a[0]);
                }

                return default;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int[] CharStringOffsets {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.CharStringOffsets, out object[] a)) {
                    // The stored operands are deltas. Each offset is the running sum of the deltas
                    // before it. For example, stored 4, 10, 6 gives offsets 4, 14, 20.
                    int[] b = new int[a.Length];
                    // This assumes at least one operand. An empty entry throws here instead of
                    // returning an empty array.
                    b[0] = (int)a[0];

                    for (int i = 1; i < a.Length; i++) {
                        b[i] = (int)a[i] + b[i - 1];
                    }

                    return b;
                }

                // A missing entry yields null rather than an empty array.
                return null;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public string Registry {
            get {
                // The Ros entry holds three operands: a registry string identifier, an ordering
                // string identifier, and a supplement integer. These three properties each read
                // one of them.
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.Ros, out object[] a)) {
                    return this.source.GetString((int)a[0]);
                }

                return default;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public string Ordering {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.Ros, out object[] a)) {
                    return this.source.GetString((int)a[1]);
                }

                return default;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int Supplement {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.Ros, out object[] a)) {
                    return (int)a[2];
                }

                // A value of -1 means there is no Ros entry. A stored supplement of 0 is a valid
                // value.
                return -1;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int SubrOffset {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.SubrOffset, out object[] a)) {
                    return (int)a[0];
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int CharStringsOffset {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.CharStringsOffset, out object[] a)) {
                    return (int)a[0];
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int PrivateSize {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.PrivateSize, out object[] a)) {
                    return (int)a[0];
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int NominalWidth {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.NominalWidth, out object[] a)) {
                    return (int)a[0];
                }

                // This default is returned when the entry is absent. It is returned unchanged and
                // is not derived from any other entry.
                return 8720;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int DefaultWidth {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.DefaultWidth, out object[] a)) {
                    return (int)a[0];
                }

                // A value of -1 means no default width is stored.
                return -1;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int FontIndex {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.FontIndex, out object[] a)) {
                    return (int)a[0];
                }

                // A value of -1 means no font index is stored.
                return -1;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public int CidFontVersion {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.CidFontVersion, out object[] a)) {
                    return (int)a[0];
                }

                // A value of -1 means no version is stored.
                return -1;
            }
        }

        /// <summary>
        /// Gets the value of the stored item.
        /// </summary>
        public string FontName {
            get {
                if (this.Entries.TryGetValue(CffDictionaries.DictKey.FontName, out object[] a)) {
                    return this.source.GetString((int)a[0]);
                }

                return default;
            }
        }

        #endregion
    }
}
