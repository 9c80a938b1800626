/*
 * Holds a width and height pair that compares, sorts and hashes by value, and prints as "W x H".
 */
using System;

namespace TeldaDor.Model
{
    public class Resolution : IComparable<Resolution>
    {
        public Resolution(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }

        public int Width { get; set; }
        public int Height { get; set; }

        public override bool Equals(object obj)
        {
            return (obj is Resolution) && 
                ((Resolution)obj).Height == this.Height &&
                ((Resolution)obj).Width == this.Width;
        }

        public override string ToString()
        {
            return this.Width + " x " + this.Height;
        }

        /// <summary>
        /// Orders by width first, then height, returning the difference's sign: 1920x1080 against
        /// 1280x720 gives 640, so the wider one sorts later.
        /// </summary>
        public int CompareTo(Resolution other)
        {
            if (Width != other.Width)
                return Width - other.Width;

            return Height - other.Height;
        }

        public override int GetHashCode()
        {
            // Equal resolutions share a hash because both use the same two fields.
            return Width.GetHashCode() ^ Height.GetHashCode();
        }
    }
}
