namespace obviBex.Utils
{
    /// <summary>
    /// This class represents a range of font codes.
    /// </summary>
    public class FontRange
    {
        private ushort first;
        /// <summary>
        /// Kept as uint so a range ending at code 65535 has End 65536 instead of wrapping to 0.
        /// </summary>
        private uint end;

        /// <summary>
        /// Return a font range with a given start and length.
        /// </summary>
        /// <param name="first">The first code in the range.</param>
        /// <param name="count">The number of codes in the range.</param>
        public FontRange(ushort first, ushort count)
        {
            this.first = first;
            // Example: first 0xFFF0 with count 0x10 gives end 0x10000.
            this.end = first + (uint)count;
        }

        /// <summary>
        /// Get the number of codes in the range.
        /// </summary>
        public ushort Count
        {
            get { return (ushort)(end - first); }
        }

        /// <summary>
        /// Get the end code of the range +1.
        /// <para>This value is returned as uint to avoid overflow issues if the range ends at position 65535.</para>
        /// </summary>
        public uint End
        {
            get { return end; }
        }

        /// <summary>
        /// Get the first code of the range.
        /// </summary>
        public ushort First
        {
            get { return first; }
        }

        /// <summary>
        /// Get the last code in the range.
        /// </summary>
        public ushort Last
        {
            // For an empty range this is First - 1, which is 65535 when First is 0.
            get { return (ushort)(end - 1); }
        }

        /// <summary>
        /// Test if a given code is in the range.
        /// </summary>
        /// <param name="codePoint">The code to test.</param>
        public bool Contains(ushort codePoint)
        {
            // End is exclusive, so first 10 with count 3 covers 10, 11 and 12.
            return codePoint >= first && codePoint < end;
        }
    }
}
