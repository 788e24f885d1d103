/*
 * Round-trips Vector2, Vector3, Quaternion and Texture2D values through the text format.
 * SaveAndLoad writes a value into an in-memory string and prints that text. It then parses the
 * text with a fresh reader and returns what the read lambda rebuilds.
 */
#:project ../src/Trite.Cement.csproj
using System;
using System.IO;
using Trite.Cement.Formats;
using Trite.Cement.Unity;
using UnityEngine;

T SaveAndLoad<T>(Action<IFormatWriter> write, Func<IFormatReader, T> read)
{
    var text = new StringWriter();
    write(new TextFormatWriter(text));
    Console.Write(text);
    return read(new TextFormatReader(new StringReader(text.ToString())));
}

var v2 = SaveAndLoad(w => w.WriteVector2(new Vector2(1.5f, -2f)), r => r.ReadVector2());
Console.WriteLine($"Vector2({v2.x}, {v2.y})");
var v3 = SaveAndLoad(w => w.WriteVector3(new Vector3(1f, 2.5f, -3f)), r => r.ReadVector3());
Console.WriteLine($"Vector3({v3.x}, {v3.y}, {v3.z})");
var q = SaveAndLoad(w => w.WriteQuaternion(new Quaternion(0f, 0.6f, 0f, 0.8f)), r => r.ReadQuaternion());
Console.WriteLine($"Quaternion({q.x}, {q.y}, {q.z}, {q.w})");

var texture = new Texture2D(2, 1);
// Eight bytes fill the 2×1 texture at four RGBA bytes a pixel: 255,0,0,255 then 0,0,255,255.
texture.LoadRawTextureData(new byte[] { 255, 0, 0, 255, 0, 0, 255, 255 });
var t = SaveAndLoad(w => w.WriteTexture(texture), r => r.ReadTexture());
Console.WriteLine($"Texture2D {t.width}x{t.height} {string.Join(",", t.GetRawTextureData())}");
