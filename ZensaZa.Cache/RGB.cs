/*
 * Holds one colour as three byte channels, each 0 to 255.
 */
using System;

namespace ZensaZa.Cache
{
    [Serializable]
    public struct RGB
    {
        /// <summary>
        /// Chaining to this() clears every field first, so the property setters may run.
        /// </summary>
        public RGB(byte red, byte green, byte blue) : this()
        {
            this.Red = red;
            this.Green = green;
            this.Blue = blue;
        }

        public byte Red { get; set; }
        public byte Green { get; set; }
        public byte Blue { get; set; }
    }
}
