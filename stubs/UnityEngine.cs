// Stand-in for UnityEngine, the engine: only the members that src/Plugin.cs uses. It decodes no
// pixels; LoadImage only reads the PNG's size, as the texture takes it.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class Texture2D
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; internal set; }

        public int height { get; internal set; }
    }

    public static class ImageConversion
    {
        private static readonly byte[] PngHeader = { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82 };

        /// <summary>
        /// A PNG starts with its signature and the IHDR chunk, whose data opens with the width
        /// and height as big-endian integers. Bytes that are not a PNG leave the texture as it is.
        /// </summary>
        public static bool LoadImage(Texture2D tex, byte[] data)
        {
            if (data.Length < 24)
            {
                return false;
            }
            for (int i = 0; i < PngHeader.Length; i++)
            {
                if (data[i] != PngHeader[i])
                {
                    return false;
                }
            }
            tex.width = ReadInt(data, 16);
            tex.height = ReadInt(data, 20);
            return true;
        }

        private static int ReadInt(byte[] data, int offset)
        {
            return data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3];
        }
    }
}
