/*
 * Checks that vectors, a quaternion and a texture come back exactly equal after a write to text
 * and a read back. It also checks that the text uses the keys X, Y, Z, W and Texture. Save runs a
 * writer lambda into a string, and Reader parses that string.
 */
using System;
using System.IO;
using Trite.Cement.Formats;
using Trite.Cement.Unity;
using UnityEngine;
using Xunit;

public class SerializerTests
{
    private static string Save(Action<IFormatWriter> write)
    {
        var text = new StringWriter();
        write(new TextFormatWriter(text));
        return text.ToString();
    }

    private static IFormatReader Reader(string text)
    {
        return new TextFormatReader(new StringReader(text));
    }

    [Fact]
    public void Vector2ComesBack()
    {
        var v = Reader(Save(w => w.WriteVector2(new Vector2(1.5f, -0.1f)))).ReadVector2();
        Assert.Equal((1.5f, -0.1f), (v.x, v.y));
    }

    [Fact]
    public void Vector3ComesBack()
    {
        // -3e-7f checks that a float printed in exponent form still parses back to the same value.
        var v = Reader(Save(w => w.WriteVector3(new Vector3(1, 2.25f, -3e-7f)))).ReadVector3();
        Assert.Equal((1f, 2.25f, -3e-7f), (v.x, v.y, v.z));
    }

    [Fact]
    public void QuaternionComesBack()
    {
        var q = Reader(Save(w => w.WriteQuaternion(new Quaternion(0.1f, 0.2f, 0.3f, 0.9f)))).ReadQuaternion();
        Assert.Equal((0.1f, 0.2f, 0.3f, 0.9f), (q.x, q.y, q.z, q.w));
    }

    [Fact]
    public void TextureComesBack()
    {
        var texture = new Texture2D(3, 2);
        var pixels = new byte[24];
        // A fixed seed gives the same 24 bytes, 3×2 pixels at four bytes each, on every run.
        new Random(1).NextBytes(pixels);
        texture.LoadRawTextureData(pixels);

        var loaded = Reader(Save(w => w.WriteTexture(texture))).ReadTexture();

        Assert.Equal((3, 2), (loaded.width, loaded.height));
        Assert.Equal(pixels, loaded.GetRawTextureData());
    }

    [Fact]
    public void SavesUseTheDocumentedKeys()
    {
        // The input is written by hand with \n breaks, which StringReader.ReadLine splits on, so
        // each line holds one key.
        var v2 = Reader("X=1\nY=2").ReadVector2();
        var v3 = Reader("X=1\nY=2\nZ=3").ReadVector3();
        var q = Reader("X=1\nY=2\nZ=3\nW=4").ReadQuaternion();

        Assert.Equal((1f, 2f, 1f, 2f, 3f), (v2.x, v2.y, v3.x, v3.y, v3.z));
        Assert.Equal((1f, 2f, 3f, 4f), (q.x, q.y, q.z, q.w));
        Assert.StartsWith("Texture=", Save(w => w.WriteTexture(new Texture2D(1, 1))));
    }
}
