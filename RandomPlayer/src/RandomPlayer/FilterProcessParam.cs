/*
 * Holds the working state for one filter pass as public fields: configuration, source and crop
 * geometry, output size, and raw pointers to native OpenCV matrices and Direct2D images and
 * bitmaps. The class has no methods or constructor, so it neither allocates nor releases anything
 * those pointers reference, and whoever fills the fields must keep that memory alive while the
 * object is in use.
 */
using OpenCvSharp;
using SharpDX.Direct2D1;
using System;
using static RandomPlayer.Conversion;
using static RandomPlayer.FilterPattern;

using D2D1 = SharpDX.Direct2D1;
using D3D11 = SharpDX.Direct3D11;
using DWrite = SharpDX.DirectWrite;
using DXGI = SharpDX.DXGI;
using Rectangle = System.Drawing.Rectangle;
using SharpDX.Direct3D;
using static RandomPlayer.ConfigForm;
using System.Windows.Forms;


namespace RandomPlayer
{
    public class FilterProcessParam
    {
        public Conversion conv;
        public VideoParam videoParam;
        public FilterConfig filterConfig;
        public FilterConfig filterConfigP;
        public MemoryVideoParam mvp;
        /// <summary>
        /// The array itself is a managed object, but each element is a raw pointer that the garbage
        /// collector neither tracks nor frees.
        /// </summary>
        public unsafe cv.Mat*[] pMats;
        public FilterMethod[] colorAttributeMethods;
        public FilterMethod[] unionMethods;
        public UInt32 forMatchImageNo;
        public int threadId;
        public int sorceWidth;
        public int sorceHeight;
        public int sorceFPS;
        public int top;             // スタートの高さ
        public int left;            // スタートの幅
        public int width;
        public int height;
        public int outWidth;
        public int outHeight;
        public int pause;
        public unsafe STD.ObjectM* forMatchRect;
        public unsafe ID2D1Bitmap*** pFixedBitmap;
        public int dotSize;
        public int dotLength;
        public bool bitmapCreateFlg;
        public unsafe ID2D1Image*** pImages;
        public unsafe ID2D1Image*** pShiftImages;
        /// <summary>
        /// These three plain ints carry no range checks here, so any bounds against pShiftImages
        /// must be enforced by the code that reads them.
        /// </summary>
        public int shiftIndex;
        public int shiftLength;
        public int shiftStlide;
        public SplitInfo splitInfo;
        public unsafe D2D_RECT_F* rectF;
        public unsafe D2D_RECT_U* rectU10;
        public unsafe D2D_SIZE_U* sizeU10;
        public unsafe D2D_SIZE_U* sizeU11;
        public unsafe D2D_SIZE_U* sizeU12;
        public unsafe float* scale;
        public unsafe ID2D1Bitmap1** copyBitmap;
        public unsafe ID2D1Bitmap1** copyBitmap2;
        public unsafe ID2D1Bitmap1** tergetBitmap;
        public unsafe ID2D1Bitmap1** entityBitmap;
        public unsafe ID2D1Bitmap1** entityBitmap2;
        public unsafe char* displayMessage;
        public long displayMessageTime;
        public unsafe D2D_RECT_F* displayMessageRectF;
    }
}
