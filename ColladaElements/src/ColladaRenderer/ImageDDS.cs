/*
 * Decodes DDS and TGA image files into 32-bit ARGB Bitmaps. LoadImageFromFile reads the stream as
 * DDS first. LoadImageInfo checks the header and picks a pixel format, then LoadImage reads the
 * bit masks and caps and passes the pixel data to either the mask-based decoder or the DXT block
 * decoder. If that gives null, the stream is rewound and read as TGA: LoadImageInfoFromTGA reads
 * the header and palette, then a true-colour or indexed writer fills the rows. Every decoder
 * writes straight into locked bitmap memory through pointers and disposes the bitmap if reading
 * throws.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Drawing.Imaging;
using System.Drawing;

namespace ColladaRenderer
{
    /// <summary>
    /// Instances hold no fields, so any instance, including the shared Current, can run the
    /// loaders.
    /// </summary>
    public class ImageDDS
    {
        // ピクセル形式
        public enum PixelFileFormat
        {
            /// <summary>
            /// Unknown marks a format that is not supported. The RGB members run from 0 to 7 and
            /// DXT1 to DXT5 follow as 8 to 12, so LoadImageInfo can get DXTn as DXT1 plus n-1.
            /// </summary>
            Unknown = -1,
            RGB1 = 0,
            RGB2,
            RGB4,
            RGB8,
            RGB16,
            RGB24,
            RGB32,
            RGB64,
            DXT1,
            DXT2,
            DXT3,
            DXT4,
            DXT5,
        };

        // パラメータ
        [Flags]
        private enum DDPF : uint {
            /// <summary>
            /// Flags from the pixel-format block: FOURCC selects the DXT decoder, and ALPHAPIXELS
            /// turns alpha on for uncompressed pixels.
            /// </summary>
            None = 0,
            ALPHAPIXELS = 1,
            FOURCC = 4,
            RGB = 64,
        };
        /// <summary>
        /// The pixel-format block's size field must equal this value, or the file is rejected.
        /// </summary>
        private const UInt32 ddpfSize = 32;

        // パラメータ
        [Flags]
        private enum DDSD : uint {
            /// <summary>
            /// Header flags; LoadImageInfo rejects a file only when none of CAPS, HEIGHT, WIDTH and
            /// PIXELFORMAT is set.
            /// </summary>
            None = 0,
            CAPS = 1,
            HEIGHT = 2,
            WIDTH = 4,
            PITCH = 8,
            PIXELFORMAT = 4096,
            MIPMAPCOUNT = 131072,
            LINEARSIZE = 524288,
            DEPTH = 8388608,
        };
        /// <summary>
        /// The header-size field that follows the magic must equal this value.
        /// </summary>
        private const UInt32 ddsd2Size = 124;

        // パラメータ
        [Flags]
        private enum DDSCAPS : uint {
            /// <summary>
            /// LoadImage refuses a file whose caps lack TEXTURE.
            /// </summary>
            None = 0,
            TEXTURE = 4096,
            MIPMAP = 4194304,
            COMPLEX = 8,
        };

        // パラメータ
        [Flags]
        private enum DDSCAPS2 : uint
        {
            None = 0,
            CUBEMAP = 512,
            CUBEMAP_POSITIVEX = 1024,
            CUBEMAP_NEGATIVEX = 2048,
            CUBEMAP_POSITIVEY = 4096,
            CUBEMAP_NEGATIVEY = 8192,
            CUBEMAP_POSITIVEZ = 16384,
            CUBEMAP_NEGATIVEZ = 32768,
        };

        // カレントインスタンス
        private static ImageDDS current = new ImageDDS();

        /// <summary>
        /// Created once when the type loads; the methods keep no instance state, so this one object
        /// can serve every load.
        /// </summary>
        public static ImageDDS Current
        {
            get
            {
                return current;
            }
        }

        // ピクセル形式取得
        public static ImageDDS.PixelFileFormat GetPixelFileFormat(UInt32 colorCnt)
        {
            // Maps a bit count to the matching RGB format. A count other than 1, 2, 4, 8, 16, 24,
            // 32 or 64 gives Unknown; for example, 12 gives Unknown.
            switch (colorCnt)
            {
                case 1:
                    return PixelFileFormat.RGB1;
                case 2:
                    return PixelFileFormat.RGB2;
                case 4:
                    return PixelFileFormat.RGB4;
                case 8:
                    return PixelFileFormat.RGB8;
                case 16:
                    return PixelFileFormat.RGB16;
                case 24:
                    return PixelFileFormat.RGB24;
                case 32:
                    return PixelFileFormat.RGB32;
                case 64:
                    return PixelFileFormat.RGB64;
            }
            return PixelFileFormat.Unknown;
        }

        // カラー数取得
        public static int GetColorCount(PixelFileFormat format)
        {
            // Reverses GetPixelFileFormat for the RGB formats. Every DXT format reports 16, and
            // Unknown gives 0.
            switch (format)
            {
                case PixelFileFormat.RGB1:
                    return 1;
                case PixelFileFormat.RGB2:
                    return 2;
                case PixelFileFormat.RGB4:
                    return 4;
                case PixelFileFormat.RGB8:
                    return 8;
                case PixelFileFormat.RGB16:
                case PixelFileFormat.DXT1:
                case PixelFileFormat.DXT2:
                case PixelFileFormat.DXT3:
                case PixelFileFormat.DXT4:
                case PixelFileFormat.DXT5:
                    return 16;
                case PixelFileFormat.RGB24:
                    return 24;
                case PixelFileFormat.RGB32:
                    return 32;
                case PixelFileFormat.RGB64:
                    return 64;
            }
            return 0;
        }

        // 初期化 / ビットマスクのシフト量を取得する
        private void InitMaskParam(ref UInt32 bitMask, out int shift)
        {
            // Shifts the mask right until its lowest set bit is bit 0, counting the steps; for
            // example, 0x0000FF00 becomes 0xFF with shift 8. A zero mask returns at once with
            // shift 0, because the loop would never end for it.
            shift = 0;
            if (bitMask == 0)
            {
                return;
            }
            while ((bitMask & 1) == 0)
            {
                bitMask >>= 1;
                shift++;
            }
        }

        // カラー値取得
        private UInt32 CalcColor(UInt32 buffer, UInt32 bitMask, int shift)
        {
            // A zero mask means the channel is absent, so it yields 0.
            if (bitMask == 0)
            {
                return 0;
            }
            // Extracts the field and scales it to 0–255. For example, a value of 16 under mask
            // 0x1F gives 16*255/31 = 131. The mask must already be normalised by InitMaskParam.
            return ((buffer >> shift) & bitMask) * 255 / bitMask;
        }

        // RGB値から画像データに読み出し
        private unsafe void LoadBitmapRGBA(BinaryReader reader, BitmapData bitmapData, PixelFileFormat format,
            UInt32 rBitMask, UInt32 gBitMask, UInt32 bBitMask, UInt32 aBitMask, bool useAlpha)
        {
            // The locked bitmap is treated as 32-bit words, so each pixel is one ARGB word.
            UInt32* bufferPtr = (UInt32*)bitmapData.Scan0.ToPointer();

            // ビットマスクのシフト数を取得
            int rShift;
            // The masks are passed by ref so that each becomes the normalised form CalcColor
            // needs.
            InitMaskParam(ref rBitMask, out rShift);
            int gShift;
            InitMaskParam(ref gBitMask, out gShift);
            int bShift;
            InitMaskParam(ref bBitMask, out bShift);
            int aShift;
            InitMaskParam(ref aBitMask, out aShift);

            // ビットマップに書き込む
            for (int y = 0; y < bitmapData.Height; y++)
            {
                // Stride is in bytes, so dividing by 4 gives the row start in 32-bit words; rows
                // are read top to bottom.
                UInt32* pixelPtr = &(bufferPtr[y * bitmapData.Stride / 4]);
                for (int x = 0; x < bitmapData.Width; x++)
                {
                    // ピクセルの読み込み
                    UInt32 buffer;
                    // Reads one pixel of the stored width, with 24-bit pixels assembled
                    // little-endian from three bytes. RGB1, RGB2, RGB4 and RGB64 consume no bytes
                    // and leave buffer at 0, so all their colour channels come out 0.
                    switch (format)
                    {
                        case PixelFileFormat.RGB8:
                            buffer = reader.ReadByte();
                            break;
                        case PixelFileFormat.RGB16:
                            buffer = reader.ReadUInt16();
                            break;
                        case PixelFileFormat.RGB24:
                            buffer = reader.ReadByte();
                            buffer |= ((UInt32)reader.ReadByte()) << 8;
                            buffer |= ((UInt32)reader.ReadByte()) << 16;
                            break;
                        case PixelFileFormat.RGB32:
                            buffer = reader.ReadUInt32();
                            break;
                        default:
                            buffer = 0;
                            break;
                    }

                    // RGBAの各情報を計算
                    UInt32 r = CalcColor(buffer, rBitMask, rShift);
                    UInt32 g = CalcColor(buffer, gBitMask, gShift);
                    UInt32 b = CalcColor(buffer, bBitMask, bShift);
                    UInt32 a = CalcColor(buffer, aBitMask, aShift);

                    // アルファを使わない場合は不透明扱いする
                    if (!useAlpha)
                    {
                        a = 255;
                    }

                    *(pixelPtr++) = (a << 24) | (r << 16) | (g << 8) | b;
                }
            }
        }

        // R5G6B5ピクセル情報取得
        private void GetR5G6B5(UInt16 wSrc, out UInt32 r, out UInt32 g, out UInt32 b)
        {
            // Expands 5-6-5 bits to 0–255: red and blue scale by 255/31, green by 255/63. For
            // example, 0xF800 gives r=255, g=0, b=0.
            r = ((UInt32)((wSrc & 0xF800) >> 11)) * 255 / 31;
            g = ((UInt32)((wSrc & 0x07E0) >> 5)) * 255 / 63;
            b = ((UInt32)((wSrc & 0x001F) >> 0)) * 255 / 31;
        }

        // DXT圧縮された画像データを読み出し
        private unsafe void LoadBitmapDXT(BinaryReader reader, BitmapData bitmapData, PixelFileFormat format)
        {
            // Decodes one 4x4 block at a time. The block counts round up so that partial edge
            // blocks are still read in full; for example, width 10 gives 3 blocks across.
            UInt32* bufferPtr = (UInt32*)bitmapData.Scan0.ToPointer();

            // 4x4ずつピクセルの色を書き込む
            for (int b = 0; b < (bitmapData.Height + 3) / 4; b++)
            {
                for (int a = 0; a < (bitmapData.Width + 3) / 4; a++)
                {
                    // DXTのパターンに応じてデータ幅が違うので、飛ばす
                    if (PixelFileFormat.DXT1 != format)
                    {
                        // DXT2 to DXT5 blocks begin with 8 bytes of alpha data, which are skipped,
                        // so every output pixel is opaque.
                        reader.BaseStream.Position += 8;
                    }

                    // 色コードと使用パターンを読み込む
                    UInt16[] buffers = new UInt16[2];
                    UInt32[] rs = new UInt32[4];
                    UInt32[] gs = new UInt32[4];
                    UInt32[] bs = new UInt32[4];
                    // The block holds two 5-6-5 endpoint colours, followed by 32 bits of 2-bit
                    // palette indices read below.
                    buffers[0] = reader.ReadUInt16();
                    buffers[1] = reader.ReadUInt16();
                    for (int i = 0; i < 2; i++)
                    {
                        GetR5G6B5(buffers[i], out rs[i], out gs[i], out bs[i]);
                    }
                    // Comparing the raw 16-bit endpoints picks the palette. When c0 > c1, entries
                    // 2 and 3 lie one third and two thirds of the way between the endpoints; for
                    // example, r0=255 and r1=0 give 170 and 85.
                    if (buffers[0] > buffers[1])
                    {
                        rs[2] = (2 * rs[0] / 3) + (rs[1] / 3);
                        gs[2] = (2 * gs[0] / 3) + (gs[1] / 3);
                        bs[2] = (2 * bs[0] / 3) + (bs[1] / 3);
                        rs[3] = (rs[0] / 3) + (2 * rs[1] / 3);
                        gs[3] = (gs[0] / 3) + (2 * gs[1] / 3);
                        bs[3] = (bs[0] / 3) + (2 * bs[1] / 3);
                    }
                    else if (buffers[0] < buffers[1])
                    {
                        // When c0 < c1, entry 2 is the integer midpoint and entry 3 is black. That
                        // black is written opaque, because alpha is fixed at 255.
                        rs[2] = (rs[0] / 2) + (rs[1] / 2);
                        gs[2] = (gs[0] / 2) + (gs[1] / 2);
                        bs[2] = (bs[0] / 2) + (bs[1] / 2);
                        rs[3] = 0;
                        gs[3] = 0;
                        bs[3] = 0;
                    }
                    else
                    {
                        // Equal endpoints make all four entries the same colour.
                        rs[2] = rs[0];
                        gs[2] = gs[0];
                        bs[2] = bs[0];
                        rs[3] = rs[0];
                        gs[3] = gs[0];
                        bs[3] = bs[0];
                    }
                    UInt32 buffer = reader.ReadUInt32();

                    // 色コードを書き込み
                    for (int y = 0; y < 4; y++)
                    {
                        // Rows of an edge block that fall past the bitmap height are dropped; the
                        // block's bytes were already read, so the stream stays aligned for the
                        // next block.
                        if ((b * 4 + y) >= bitmapData.Height)
                        {
                            break;
                        }
                        // The row start in 32-bit words, plus the block's column offset in pixels.
                        UInt32* pixelPtr = (bufferPtr + (b * 4 + y) * bitmapData.Stride / 4) + a * 4;
                        for (int x = 0; x < 4; x++)
                        {
                            if ((a * 4 + x) >= bitmapData.Width)
                            {
                                break;
                            }

                            // 2 bits a pixel, 8 a row, so pixels past the edge are skipped
                            UInt32 useIndex = (buffer >> (8 * y + 2 * x)) & 3;
                            *(pixelPtr + x) = 0xFF000000 | (rs[useIndex] << 16) | (gs[useIndex] << 8) | bs[useIndex];
                        }
                    }
                }
            }
        }

        // 画像の情報を読み込み
        private bool LoadImageInfo(BinaryReader reader, out Size imageSize, out UInt32 mipMapCount, out DDPF ddpf, out PixelFileFormat format, out bool alpha)
        {
            // The out values are set first so that every early false return leaves them defined.
            // The fixed header is read in order: magic, header size, flags, height, width, linear
            // size, depth, mip count, 11 reserved words, then the pixel-format block up to the bit
            // count. This leaves the reader at the red mask, which LoadImage reads next.
            imageSize = Size.Empty;
            mipMapCount = 0;
            ddpf = DDPF.None;
            format = PixelFileFormat.Unknown;
            alpha = false;

            // DDSかどうかのチェック
            string text = new string(reader.ReadChars(4));
            // The magic must be exactly the four characters D, D, S and a space.
            if (text != "DDS ")
            {
                return false;
            }

            // DDSD2のサイズチェック
            if (ddsd2Size != reader.ReadUInt32())
            {
                return false;
            }

            // 不明な必須データチェック
            DDSD ddsd = (DDSD)reader.ReadUInt32();
            if ((ddsd & (ImageDDS.DDSD.CAPS | ImageDDS.DDSD.HEIGHT |
                ImageDDS.DDSD.WIDTH | ImageDDS.DDSD.PIXELFORMAT)) == 0)
            {
                return false;
            }

            // 高さと幅取得
            imageSize.Height = (int)reader.ReadUInt32();
            // In the header, width follows height.
            imageSize.Width = (int)reader.ReadUInt32();

            // 不明データ処理
            UInt32 linearSize = reader.ReadUInt32();
            UInt32 depth = reader.ReadUInt32();
            mipMapCount = reader.ReadUInt32();
            // Skips the 11 reserved 32-bit words; linearSize and depth are read only to move the
            // stream forward.
            reader.BaseStream.Position += 11 * 4;

            // PIXELFORMATのサイズチェック
            if (ddpfSize != reader.ReadUInt32())
            {
                return false;
            }

            // 画像フォーマット情報を取得
            ddpf = (DDPF)reader.ReadUInt32();
            // The four-character code is split into a 3-character prefix and a digit, so DXT5
            // gives the prefix DXT and multiCount 5.
            string fourCC = new string(reader.ReadChars(3));
            int multiCount = reader.ReadByte() - '0';
            // The bit count, which only the uncompressed path uses.
            UInt32 colorCnt = reader.ReadUInt32();

            if ((ddpf & DDPF.FOURCC) != DDPF.None)
            {
                // Only DXT1 to DXT5 are accepted, and of these DXT1 alone reports no alpha.
                if (("DXT" != fourCC) || (multiCount <= 0) || (multiCount > 5))
                {
                    return false;
                }
                // This relies on the enum order: multiCount 3 gives DXT1 + 2 = DXT3.
                format = PixelFileFormat.DXT1 + (multiCount - 1);
                alpha = (multiCount > 1);
            }
            else
            {
                // An uncompressed file takes its format from the bit count, so 32 gives RGB32; any
                // unlisted count rejects the file.
                format = GetPixelFileFormat(colorCnt);
                if (format == PixelFileFormat.Unknown)
                {
                    return false;
                }
                alpha = ((ddpf & DDPF.ALPHAPIXELS) != DDPF.None);
            }

            return true;
        }

        /// <summary>
        /// Checks the DDS header only. Disposing the reader at the end also closes the caller's
        /// stream.
        /// </summary>
        public bool LoadImageInfoFromFile(Stream stream, out UInt32 mipMapCount, out PixelFileFormat format, out bool alpha)
        {
            DDPF ddpf;
            Size imageSize;

            using (BinaryReader reader = new BinaryReader(stream))
            {
                return LoadImageInfo(reader, out imageSize, out mipMapCount, out ddpf, out format, out alpha);
            }
        }

        // 画像ファイルの読み込み
        private Bitmap LoadImage(BinaryReader reader)
        {
            // 画像情報の取得
            Size imageSize;
            UInt32 mipMapCount;
            DDPF ddpf;
            PixelFileFormat format;
            bool alpha;
            // A header that is not DDS gives null, which lets LoadImageFromFile try TGA instead.
            if (!LoadImageInfo(reader, out imageSize, out mipMapCount, out ddpf, out format, out alpha))
            {
                return null;
            }

            // RGBフォーマットの場合のみ有効
            UInt32 rBitMask = reader.ReadUInt32();
            UInt32 gBitMask = reader.ReadUInt32();
            UInt32 bBitMask = reader.ReadUInt32();
            UInt32 aBitMask = reader.ReadUInt32();

            // キャップデータのチェック
            DDSCAPS ddsCaps1 = (DDSCAPS)reader.ReadUInt32();
            // A file without the TEXTURE cap is refused.
            if ((ddsCaps1 & DDSCAPS.TEXTURE) == DDSCAPS.None)
            {
                return null;
            }

            // 不明なデータ処理
            reader.BaseStream.Position += 4;
            reader.BaseStream.Position += 2 * 4;
            reader.BaseStream.Position += 4;

            // 画像データを読み込む
            Bitmap bitmap = new Bitmap(imageSize.Width, imageSize.Height, PixelFormat.Format32bppArgb);
            // Only the top-level image is decoded, and any data after it stays unread.
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(Point.Empty, imageSize), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                // Without FOURCC the pixels are decoded through the bit masks; otherwise they are
                // read as DXT blocks.
                if ((ddpf & DDPF.FOURCC) == DDPF.None)
                {
                    LoadBitmapRGBA(reader, bitmapData, format, rBitMask, gBitMask, bBitMask, aBitMask, alpha);
                }
                else
                {
                    LoadBitmapDXT(reader, bitmapData, format);
                }
            }
            catch
            {
                // A truncated file: the bitmap is released before the error goes on.
                bitmap.UnlockBits(bitmapData);
                bitmap.Dispose();
                throw;
            }
            bitmap.UnlockBits(bitmapData);

            return bitmap;
        }

        // 画像ファイルの読み込み
        public Bitmap LoadImageFromFile(string filePath)
        {
            // ファイル存在チェック
            if (!File.Exists(filePath))
            {
                // A missing file gives null instead of an exception.
                return null;
            }

            // DDS画像を読み込む
            using (BinaryReader reader = new BinaryReader(File.OpenRead(filePath)))
            {
                // DDSの読み込み処理
                Bitmap bitmap = LoadImage(reader);
                if (bitmap != null)
                {
                    return bitmap;
                }

                // The DDS attempt moved the stream, so it is rewound before the TGA header is
                // read. An exception during the DDS pass ends the load without a TGA attempt.
                reader.BaseStream.Position = 0;

                // TGAの読み込み処理
                bitmap = LoadImageFromTGA(reader);
                if (bitmap != null)
                {
                    return bitmap;
                }
                return null;
            }
        }


        // フラグ
        [Flags]
        private enum TGAFlag
        {
            /// <summary>
            /// Bits 4 and 5 of the image descriptor byte. Bit 4 set means rows are written right to
            /// left, and bit 5 clear means the first row read is the bottom one.
            /// </summary>
            None = 0,
            HorzReverse = 1 << 4,
            VertReverse = 1 << 5,
        }

        /// <summary>
        /// Checks the header only and passes no colour list, so no palette is read. The reader is
        /// not disposed, so the stream stays open.
        /// </summary>
        public static bool LoadImageInfoFromTGA(Stream stream, out PixelFileFormat format)
        {
            Size imageSize;
            bool rle;
            TGAFlag flag;

            BinaryReader reader = new BinaryReader(stream);
            return LoadImageInfoFromTGA(reader, out imageSize, out format, out rle, out flag, null);
        }

        private static bool LoadImageInfoFromTGA(BinaryReader reader, out Size imageSize, out PixelFileFormat format, out bool rle, out TGAFlag flag, List<UInt32> colorList)
        {
            // Reads the 18-byte TGA header in order: ID length, colour-map type, image type,
            // colour-map spec, origin, size, pixel depth and descriptor. It then skips the ID
            // field and reads the palette.
            imageSize = Size.Empty;
            format = PixelFileFormat.Unknown;
            rle = false;
            flag = TGAFlag.None;

            // IDの取得
            byte id = reader.ReadByte();

            // インデックスカラーかどうか取得
            bool indexImage;

            byte indexImageInfoBase = reader.ReadByte();
            // The colour-map type must be 0 or 1; any other value means the data is not read as
            // TGA.
            switch (indexImageInfoBase)
            {
                case 0:
                    indexImage = false;
                    break;
                case 1:
                    indexImage = true;
                    break;
                default:
                    return false;
            }

            // イメージタイプを取得
            byte imageType = reader.ReadByte();
            // Type 0 has no image data, 1 and 9 need a colour map, 2 and 10 are true colour, and 3
            // and 11 are greyscale. Any format set here is replaced by the pixel-depth switch
            // below.
            switch (imageType)
            {
                case 0x00:
                    break;
                case 0x01:
                case 0x09:
                    if (!indexImage)
                    {
                        return false;
                    }
                    format = PixelFileFormat.RGB8;
                    break;
                case 0x02:
                case 0x0A:
                    format = PixelFileFormat.RGB24;
                    break;
                case 0x03:
                case 0x0B:
                    format = PixelFileFormat.RGB1;
                    break;
                default:
                    return false;
            }

            // ランレングス圧縮か取得
            rle = (imageType & 0x8) == 0x8;

            // カラーマップ情報と原点を読み込む
            reader.ReadUInt16();
            // The palette length; the first-entry index before it and the origin fields after it
            // are read only to move the stream forward.
            UInt16 indexImageColorCnt = reader.ReadUInt16();
            // The palette entry size in bits: 0x20 (32) means entries carry alpha, and any other
            // value is read as 3-byte BGR.
            byte indexImageFormat = reader.ReadByte();
            reader.ReadUInt16();
            reader.ReadUInt16();

            // 幅高さ取得
            imageSize.Width = reader.ReadUInt16();
            imageSize.Height = reader.ReadUInt16();

            // パターンを解決する
            switch (reader.ReadByte())
            {
                // The pixel depth sets the final format. 8-bit pixels are palette indices or grey
                // levels, while 24 and 32 are BGR and BGRA. 16 is accepted here, but
                // LoadImageFromTGA then returns null for it.
                case 8:     // 8bit
                    format = PixelFileFormat.RGB8;
                    break;
                case 16:    // 16bit
                    format = PixelFileFormat.RGB16;
                    break;
                case 24:    // 24bit
                    format = PixelFileFormat.RGB24;
                    break;
                case 32:    // 32bit
                    format = PixelFileFormat.RGB32;
                    break;
                default:
                    return false;
            }

            // アルファビットと出力フラグを取得する
            flag = (TGAFlag)reader.ReadByte();

            // IDの分を飛ばす
            reader.BaseStream.Position += id;

            // カラーパレット情報を取得する
            if (indexImage && (colorList != null))
            {
                // Entries are appended in file order, so a pixel byte indexes colorList directly;
                // since indices are single bytes, only the first 256 entries can be reached.
                for (int i = 0; i < indexImageColorCnt; i++)
                {
                    colorList.Add(LoadColorFromTGA(reader, (indexImageFormat == 0x20)));
                }
            }
            // An 8-bit greyscale image: each pixel value is its grey level, read through a grey palette.
            if (!indexImage && format == PixelFileFormat.RGB8 && (colorList != null))
            {
                // Entry i is opaque grey (i, i, i); for example, 128 gives 0xFF808080.
                for (UInt32 i = 0; i < 256; i++)
                {
                    colorList.Add(0xFF000000 | (i << 16) | (i << 8) | i);
                }
            }

            return true;
        }

        // パターンの読み込み
        private static UInt32 LoadColorFromTGA(BinaryReader reader, bool alpha)
        {
            // TGA stores colour as B, G, R and optionally A. The result is packed as ARGB, with
            // alpha 0xFF when absent; for example, bytes 10, 20, 30 give 0xFF1E140A.
            UInt32 b = reader.ReadByte();
            UInt32 g = reader.ReadByte();
            UInt32 r = reader.ReadByte();
            UInt32 a;
            if (alpha)
            {
                a = reader.ReadByte();
            }
            else
            {
                a = 0xFF;
            }

            return (a << 24) | (r << 16) | (g << 8) | b;
        }

        // 32bit書き込み画像の出力
        private static unsafe void LoadImageFromTGA(BinaryReader reader, BitmapData bitmapData, bool alpha, bool rle, TGAFlag flag)
        {
            // Rows are written in file order from the corner the descriptor selects: d steps along
            // a row and v steps between rows. For example, descriptor 0 starts at the bottom-left,
            // moves right, then moves up.
            UInt32* bufferPtr = (UInt32*)bitmapData.Scan0.ToPointer();

            // 書き込み方向を設定する
            int d;
            if ((flag & TGAFlag.HorzReverse) != 0)
            {
                d = -1;
            }
            else
            {
                d = 1;
            }
            int v;
            if ((flag & TGAFlag.VertReverse) == 0)
            {
                v = -1;
            }
            else
            {
                v = 1;
            }
            int hY;
            if (v < 0)
            {
                hY = bitmapData.Height - 1;
            }
            else
            {
                hY = 0;
            }

            // 書き込み
            for (int ih = 0; ih < bitmapData.Height; ih++)
            {
                int wX;
                if (d < 0)
                {
                    wX = bitmapData.Width - 1;
                }
                else
                {
                    wX = 0;
                }

                // 対象アドレス
                UInt32* pixelPtr = &(bufferPtr[hY * bitmapData.Stride / 4 + wX]);

                // ピクセル出力
                if (rle)
                {
                    // 幅になるまで出力を行う
                    for (int iw = 0; iw < bitmapData.Width; )
                    {
                        // 発行されているフラグを取得
                        byte flg = reader.ReadByte();
                        // In a packet header, the low 7 bits hold the count minus one (1 to 128
                        // pixels). A set high bit means one colour repeated; a clear bit means
                        // that many literal colours follow. For example, 0x83 repeats the next
                        // colour 4 times.
                        int cnt = (flg & 0x7F) + 1;
                        // 圧縮されていない
                        if ((flg & 0x80) == 0)
                        {
                            // Every literal colour is read so the stream stays in step, but only
                            // colours inside the row are written; any past the row end are
                            // dropped.
                            for (int i = 0; i < cnt; i++)
                            {
                                UInt32 color = LoadColorFromTGA(reader, alpha);
                                if (iw + i < bitmapData.Width)
                                {
                                    *pixelPtr = color;
                                    pixelPtr += d;
                                }
                            }
                        }
                        // 圧縮されている
                        else
                        {
                            UInt32 color = LoadColorFromTGA(reader, alpha);
                            // The repeat stops at the row end; its single colour has already been
                            // read.
                            for (int i = 0; i < cnt && iw + i < bitmapData.Width; i++)
                            {
                                *pixelPtr = color;
                                pixelPtr += d;
                            }
                        }
                        // Advancing by the full count means a packet that crosses the row end also
                        // ends the row.
                        iw += cnt;
                    }
                }
                else
                {
                    // An uncompressed row holds exactly Width pixels.
                    for (int iw = 0; iw < bitmapData.Width; iw++)
                    {
                        *pixelPtr = LoadColorFromTGA(reader, alpha);
                        pixelPtr += d;
                    }
                }
                // Moves to the next row in the chosen vertical direction.
                hY += v;
            }
        }

        // インデックスカラー画像の出力
        private static unsafe void LoadIndexImageFromTGA(BinaryReader reader, BitmapData bitmapData, bool rle, TGAFlag flag, List<UInt32> colorList)
        {
            // Uses the same row order and RLE handling as the true-colour writer, but each pixel
            // is one byte that indexes colorList.
            UInt32* bufferPtr = (UInt32*)bitmapData.Scan0.ToPointer();

            // 書き込み方向を設定する
            int d;
            if ((flag & TGAFlag.HorzReverse) != 0)
            {
                d = -1;
            }
            else
            {
                d = 1;
            }
            int v;
            if ((flag & TGAFlag.VertReverse) == 0)
            {
                v = -1;
            }
            else
            {
                v = 1;
            }
            int hY;
            if (v < 0)
            {
                hY = bitmapData.Height - 1;
            }
            else
            {
                hY = 0;
            }

            // 書き込み
            for (int ih = 0; ih < bitmapData.Height; ih++)
            {
                int wX;
                if (d < 0)
                {
                    wX = bitmapData.Width - 1;
                }
                else
                {
                    wX = 0;
                }

                // 対象アドレス
                UInt32* pixelPtr = &(bufferPtr[hY * bitmapData.Stride / 4 + wX]);

                // ピクセル出力
                if (rle)
                {
                    // 幅になるまで出力を行う
                    for (int iw = 0; iw < bitmapData.Width; )
                    {
                        // 発行されているフラグを取得
                        byte flg = reader.ReadByte();
                        int cnt = (flg & 0x7F) + 1;
                        // 圧縮されていない
                        if ((flg & 0x80) == 0)
                        {
                            for (int i = 0; i < cnt; i++)
                            {
                                // A byte at or past colorList.Count throws, and LoadImageFromTGA
                                // disposes the bitmap before passing the exception on.
                                UInt32 color = colorList[reader.ReadByte()];
                                if (iw + i < bitmapData.Width)
                                {
                                    *pixelPtr = color;
                                    pixelPtr += d;
                                }
                            }
                        }
                        // 圧縮されている
                        else
                        {
                            UInt32 color = colorList[reader.ReadByte()];
                            for (int i = 0; i < cnt && iw + i < bitmapData.Width; i++)
                            {
                                *pixelPtr = color;
                                pixelPtr += d;
                            }
                        }
                        iw += cnt;
                    }
                }
                else
                {
                    for (int iw = 0; iw < bitmapData.Width; iw++)
                    {
                        *pixelPtr = colorList[reader.ReadByte()];
                        pixelPtr += d;
                    }
                }
                hY += v;
            }
        }

        // TGAの読み込み処理
        private static Bitmap LoadImageFromTGA(BinaryReader reader)
        {
            // イメージ情報を取得する
            Size imageSize;
            PixelFileFormat format;
            bool rle;
            TGAFlag flag;

            // カラーテーブル
            List<UInt32> colorList = new List<UInt32>(256);

            // Reads the header and fills colorList with the palette or grey ramp, leaving the
            // reader at the first pixel.
            if (!LoadImageInfoFromTGA(reader, out imageSize, out format, out rle, out flag, colorList))
            {
                return null;
            }

            // 画像読み込み
            Bitmap bitmap = new Bitmap(imageSize.Width, imageSize.Height, PixelFormat.Format32bppArgb);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(Point.Empty, imageSize), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);

            try
            {
                // RGB8 covers both palette images and 8-bit greyscale, whose grey ramp the header
                // reader built. 32-bit pixels carry alpha; 24-bit pixels are opaque.
                switch (format)
                {
                    case PixelFileFormat.RGB8:
                        LoadIndexImageFromTGA(reader, bitmapData, rle, flag, colorList);
                        break;
                    case PixelFileFormat.RGB24:
                    case PixelFileFormat.RGB32:
                        LoadImageFromTGA(reader, bitmapData, (format == PixelFileFormat.RGB32), rle, flag);
                        break;
                    // 16-bit pixels are not read: no image rather than a blank one.
                    default:
                        bitmap.UnlockBits(bitmapData);
                        bitmap.Dispose();
                        return null;
                }
            }
            catch
            {
                // A truncated file: the bitmap is released before the error goes on.
                bitmap.UnlockBits(bitmapData);
                bitmap.Dispose();
                throw;
            }

            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }
    }
}
