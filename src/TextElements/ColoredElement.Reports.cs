using Geometry;
using Glyphs;
using TextRendering;

namespace TextElements
{
    /// <summary>
    /// What the reports change in a text run: its state (font), its text and its position.
    /// </summary>
    internal partial class ColoredElement
    {
        public TextState GetState() => textState;

        public void SetState(TextState state)
        {
            textState = state;
            Context.IsModified = true;
        }

        public ColoredElement GetTextRun() => this;

        public Matrix GetTransform() => Transform;

        /// <summary>
        /// A new text for the run; encoded text is read into codes by the run's font.
        /// </summary>
        private void SetText(GlyphRun text)
        {
            if (text is EncodedText encoded)
            {
                textState.Font.DecodeCharacters(encoded.GetBytes(), out Text.CharacterCode[] codes);
                text = new GlyphRun(codes);
            }
            Glyphs = text;
            Context.IsModified = true;
        }
    }
}
