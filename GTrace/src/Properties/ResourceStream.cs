/*
 * Exposes a stream's bytes as a read-only unmanaged memory stream by copying them into a
 * global-heap block that is freed on dispose.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace GTrace.Properties
{
    /// <summary>
    /// ファイルから埋め込んだ音声リソース (succ) を ResourceManager.GetStream で読めるようにするストリーム。
    /// ビルドはファイル参照のリソースをこの型のコンストラクタにストリームを渡して復元する。
    /// </summary>
    public class ResourceStream : UnmanagedMemoryStream
    {
        private IntPtr memory;

        public unsafe ResourceStream(Stream source)
        {
            MemoryStream copy = new MemoryStream();
            source.CopyTo(copy);
            byte[] bytes = copy.ToArray();
            // At least one byte is allocated so an empty source still gets a valid block, while
            // length and capacity stay 0.
            memory = Marshal.AllocHGlobal(Math.Max(bytes.Length, 1));
            Marshal.Copy(bytes, 0, memory, bytes.Length);
            Initialize((byte*)memory, bytes.Length, bytes.Length, FileAccess.Read);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (memory != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(memory);
                memory = IntPtr.Zero;
            }
        }
    }
}
