// A stand-in for Unity's Texture2D, as the Unity engine can't run here: RGBA, four bytes a pixel.
using System.IO;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
    public class Texture2D
    {
        private byte[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 4];
        }

        public int width { get; private set; }

        public int height { get; private set; }

        public byte[] GetRawTextureData()
        {
            return pixels;
        }

        public void LoadRawTextureData(byte[] data)
        {
            // Keeps the caller's array itself and checks no length, unlike Unity, which copies the
            // data and throws when there is too little.
            pixels = data;
        }

        public byte[] EncodeToPNG()
        {
            using (var stream = new MemoryStream())
            {
                new ImageWriter().WritePng(pixels, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
                return stream.ToArray();
            }
        }

        public bool LoadImage(byte[] data)
        {
            var image = ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
            width = image.Width;
            height = image.Height;
            pixels = image.Data;
            return true;
        }
    }
}
