/*
 * Tries to match a path against a fixed three- or four-segment pattern around the point from
 * path.SbQavSoFa1(). It returns an ErrorKinds.Rectangle2 built from that point and two derived
 * offsets, or null as soon as any check fails. Recognize filters on path.kAOaMqFu0C(), the text
 * and stroke flags and the segment count, then hands off to FromThreeSegments or FromFourSegments.
 * All coordinate checks use exact equality with no tolerance.
 */
namespace ShapeDetection {
    internal class ShapeRecognizer
    {
        public static ErrorKinds.Rectangle2 Recognize(
          nAtfOYa9dsKyq1cNPBA.moUTFMaZ656p5iVaOqX path,
            bool hasText,
            bool hasStroke)
        {
            // Rejects only the combination where kAOaMqFu0C() is false, hasText is false and
            // hasStroke is true. Any other flag mix goes on to the segment count.
            if (!path.kAOaMqFu0C() && !hasText && hasStroke)
                return null;
            mJsIi2X2oko8IK0d2Gk.iugybFXudEMXfyI5mmi segments = path.Y2gaThESlS();
            // Exactly 3 segments go to FromThreeSegments and exactly 4 to FromFourSegments. Any
            // other count, such as 2 or 5, yields null.
            return segments.Count != 3 ? segments.Count != 4 ? null : FromFourSegments(path, segments) : FromThreeSegments(path, segments);
        }

        private static ErrorKinds.Rectangle2 FromFourSegments(
          nAtfOYa9dsKyq1cNPBA.moUTFMaZ656p5iVaOqX path,
          mJsIi2X2oko8IK0d2Gk.iugybFXudEMXfyI5mmi segments)
        {
            q1sVHxDBObRnyktlFmS.Point2D center = path.SbQavSoFa1();
            NM1pD8XlPwldYWjvWHn.C7T0NAX9QTEtgKAe9ny segment1 = segments.JxsXnUWImS(0);
            NM1pD8XlPwldYWjvWHn.C7T0NAX9QTEtgKAe9ny segment2 = segments.JxsXnUWImS(1);
            NM1pD8XlPwldYWjvWHn.C7T0NAX9QTEtgKAe9ny segment3 = segments.JxsXnUWImS(2);
            NM1pD8XlPwldYWjvWHn.C7T0NAX9QTEtgKAe9ny segment4 = segments.JxsXnUWImS(3);
            // All four segments must report true from xbU4iIh0ghb() before any point is read from
            // them.
            if (!segment1.xbU4iIh0ghb() || !segment2.xbU4iIh0ghb() || (!segment3.xbU4iIh0ghb() || !segment4.xbU4iIh0ghb()))
                return null;
            q1sVHxDBObRnyktlFmS.Point2D corners1 = segment1.yWPX37pQ1Q().v9y4gDVbLpZ();
            q1sVHxDBObRnyktlFmS.Point2D corners2 = segment2.yWPX37pQ1Q().v9y4gDVbLpZ();
            q1sVHxDBObRnyktlFmS.Point2D corners3 = segment3.yWPX37pQ1Q().v9y4gDVbLpZ();
            q1sVHxDBObRnyktlFmS.Point2D corners4 = segment4.yWPX37pQ1Q().v9y4gDVbLpZ();
            // The first point's Y must equal the centre's Y exactly, so a value that differs only
            // by rounding is rejected.
            if (corners1.Y != center.Y)
                return null;
            // offsetX comes from corners1.X and center.X, each passed through
            // ConfigurationStore.Kl346hY0AJi and then combined by AudioSettings.Kl346hY0AJi with
            // AudioSettings.Primary. The Envelope test on it against zero with Envelope.Sealed
            // then decides rejection.
            decimal offsetX = AudioSettings.Kl346hY0AJi(ConfigurationStore.Kl346hY0AJi(corners1.X, ConfigurationStore.Instance), ConfigurationStore.Kl346hY0AJi(center.X, ConfigurationStore.Instance), AudioSettings.Primary);
            if (Envelope.Kl346hY0AJi(offsetX, new decimal(0), Envelope.Sealed))
                return null;
            // Derived from center.X and offsetX using AudioSettings.Secondary and converted to
            // double. The second point's X must equal this value exactly.
            double radius = (double)SelfHolder10.Kl346hY0AJi(AudioSettings.Kl346hY0AJi(ConfigurationStore.Kl346hY0AJi(center.X, ConfigurationStore.Instance), offsetX, AudioSettings.Secondary), SelfHolder10.Instance01);
            if (corners2.X != radius)
                return null;
            double offsetY = (double)SelfHolder10.Kl346hY0AJi(AudioSettings.Kl346hY0AJi(ConfigurationStore.Kl346hY0AJi(corners2.Y, ConfigurationStore.Instance), ConfigurationStore.Kl346hY0AJi(center.Y, ConfigurationStore.Instance), AudioSettings.Primary), SelfHolder10.Instance01);
            // In this four-segment form, the vertical offset must be strictly positive as a
            // double.
            if (offsetY <= 0.0)
                return null;
            // The fourth point must coincide with the centre exactly. The result's width comes
            // from offsetX and its height from offsetY.
            return corners4.X != center.X || corners4.Y != center.Y ? null : new ErrorKinds.Rectangle2(new q1sVHxDBObRnyktlFmS.Point2D(center.X, center.Y), (double)SelfHolder10.Kl346hY0AJi(offsetX, SelfHolder10.Instance01), offsetY);
        }

        private static ErrorKinds.Rectangle2 FromThreeSegments(
          nAtfOYa9dsKyq1cNPBA.moUTFMaZ656p5iVaOqX path,
          mJsIi2X2oko8IK0d2Gk.iugybFXudEMXfyI5mmi segments)
        {
            q1sVHxDBObRnyktlFmS.Point2D center = path.SbQavSoFa1();
            NM1pD8XlPwldYWjvWHn.C7T0NAX9QTEtgKAe9ny segment1 = segments.JxsXnUWImS(0);
            NM1pD8XlPwldYWjvWHn.C7T0NAX9QTEtgKAe9ny segment2 = segments.JxsXnUWImS(1);
            NM1pD8XlPwldYWjvWHn.C7T0NAX9QTEtgKAe9ny segment3 = segments.JxsXnUWImS(2);
            if (!segment1.xbU4iIh0ghb() || !segment2.xbU4iIh0ghb() || !segment3.xbU4iIh0ghb())
                return null;
            q1sVHxDBObRnyktlFmS.Point2D corners1 = segment1.yWPX37pQ1Q().v9y4gDVbLpZ();
            q1sVHxDBObRnyktlFmS.Point2D corners2 = segment2.yWPX37pQ1Q().v9y4gDVbLpZ();
            q1sVHxDBObRnyktlFmS.Point2D corners3 = segment3.yWPX37pQ1Q().v9y4gDVbLpZ();
            if (corners1.Y != center.Y)
                return null;
            // Same first-point and offsetX checks as FromFourSegments.
            decimal offsetX = AudioSettings.Kl346hY0AJi(ConfigurationStore.Kl346hY0AJi(corners1.X, ConfigurationStore.Instance), ConfigurationStore.Kl346hY0AJi(center.X, ConfigurationStore.Instance), AudioSettings.Primary);
            if (Envelope.Kl346hY0AJi(offsetX, new decimal(0), Envelope.Sealed))
                return null;
            double radius1 = (double)SelfHolder10.Kl346hY0AJi(AudioSettings.Kl346hY0AJi(ConfigurationStore.Kl346hY0AJi(center.X, ConfigurationStore.Instance), offsetX, AudioSettings.Secondary), SelfHolder10.Instance01);
            if (corners2.X != radius1)
                return null;
            decimal offsetY = AudioSettings.Kl346hY0AJi(ConfigurationStore.Kl346hY0AJi(corners2.Y, ConfigurationStore.Instance), ConfigurationStore.Kl346hY0AJi(center.Y, ConfigurationStore.Instance), AudioSettings.Primary);
            // Unlike the four-segment form, offsetY gets the same Envelope test as offsetX rather
            // than a positive-double check.
            if (Envelope.Kl346hY0AJi(offsetY, new decimal(0), Envelope.Sealed))
                return null;
            double radius2 = (double)SelfHolder10.Kl346hY0AJi(AudioSettings.Kl346hY0AJi(ConfigurationStore.Kl346hY0AJi(center.Y, ConfigurationStore.Instance), offsetY, AudioSettings.Secondary), SelfHolder10.Instance01);
            // The third point must have the centre's X and a Y equal to radius2. Both offsets are
            // converted to double for the result.
            return corners3.X != center.X || corners3.Y != radius2 ? null : new ErrorKinds.Rectangle2(new q1sVHxDBObRnyktlFmS.Point2D(center.X, center.Y), (double)SelfHolder10.Kl346hY0AJi(offsetX, SelfHolder10.Instance01), (double)SelfHolder10.Kl346hY0AJi(offsetY, SelfHolder10.Instance01));
        }
    }
}
