/*
 * Static helpers shared across the player. They load bitmaps from embedded resources or files,
 * tile backgrounds, build image lists, and read grid cells as numbers or text. They also fit one
 * size into another while keeping the aspect ratio (optionally snapped to multiples of n), parse
 * command-line switches, and copy, move or delete files, reporting errors in a message box.
 * Further helpers hide the cursor, and control processes and single instance through kernel32 and
 * a named mutex. Call order matters: UtilityInit must run before GetString, and InitFile prepares
 * the assets and both configs before Globals.InitGlobalData runs. CheckFile needs the extension
 * tables that InitGlobalData creates.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Resources;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Forms.VisualStyles;
using Point = System.Drawing.Point;
using Utility = RandomPlayer.Utility;

namespace RandomPlayer
{
    /// <summary>
    /// ユーティリティクラス
    /// </summary>
    partial class Utility
    {
        /// <summary>リソース文字列</summary>
        public static System.Resources.ResourceManager s_ResourceManager;

        /// <summary>ネイティブ文字列マーシャリング時に使用</summary>
        public static msclr.interop.marshal_context s_Marshal;

        /// <summary>カーソル非表示判定フラグ</summary>
        public static bool s_CursorHide;

        /// <summary>カーソル非表示を解除</summary>
        public static bool s_CursorNoHide;

        /// <summary>プロセスの全アクセス権</summary>
        private const uint PROCESS_ALL_ACCESS = 0x1FFFFF;

        /// <summary>
        /// OpenProcess returns a null handle when the process cannot be opened. EndProcess checks
        /// for that before calling the other three functions, and CloseHandle releases the handle
        /// the other two used.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern unsafe void* OpenProcess(uint desiredAccess, int inheritHandle, uint processId);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern unsafe int TerminateProcess(void* process, uint exitCode);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern unsafe uint WaitForSingleObject(void* handle, uint milliseconds);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern unsafe int CloseHandle(void* handle);

        /// <summary>
        /// Utilityの初期化
        /// </summary>
        public static void UtilityInit()
        {
            // GetString reads s_ResourceManager, so this must run first. The base name resolves to
            // the embedded resource "RandomPlayer.Resource" in this assembly.
            var asm = System.Reflection.Assembly.GetExecutingAssembly();
            s_ResourceManager = new System.Resources.ResourceManager("RandomPlayer" + ".Resource", asm);
            s_Marshal = new msclr.interop.marshal_context();
            s_CursorHide = false;
            s_CursorNoHide = false;
        }

        /// <summary>
        /// name(resourceのパス)でリソースのBitmapを取得
        /// </summary>
        /// <param name="name">name</param>
        /// <returns>Bitmap</returns>
        public static Bitmap GetBitmapResource(string name)
        {
            // The name must be the full manifest resource name. The stream is left open because a
            // Bitmap built from a stream needs it for as long as the Bitmap is used.
            Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream myStream = myAssembly.GetManifestResourceStream(name);
            return new Bitmap(myStream);
        }

        /// <summary>
        /// nameの画像から背景タイル用の画像を生成して戻す。
        /// </summary>
        /// <param name="name">画像パス</param>
        /// <param name="dotSize">タイル縦横サイズ</param>
        /// <returns>Bitmap</returns>
        public static Bitmap GetTone(string name, int dotSize)
        {
            // Tiles a resource image over a new bitmap the size of the canvas; the caller owns and
            // disposes the result. s_CanvasSizeX and s_CanvasSizeY must be set before the call,
            // since they fix both the output size and the loop bounds.
            int y;
            int x;
            var assembly = Assembly.GetExecutingAssembly();
            Stream stream = assembly.GetManifestResourceStream(name);
            Bitmap bmp = new Bitmap(stream);
            Bitmap dest = new Bitmap(Globals.s_CanvasSizeX, Globals.s_CanvasSizeY, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(dest);

            Bitmap src = bmp;
            int w = bmp.Width;
            int h = bmp.Height;
            // A dotSize other than -1 first scales the image into a dotSize square tile. With -1,
            // the image is tiled at its own size.
            if (dotSize != -1)
            {
                Bitmap tile = new Bitmap(dotSize, dotSize, PixelFormat.Format32bppArgb);
                Graphics tileGraphics = Graphics.FromImage(tile);
                tileGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
                tileGraphics.DrawImage(bmp, 0, 0, dotSize, dotSize);
                tileGraphics.Dispose();
                src = tile;
                w = dotSize;
                h = dotSize;

            }
            // Tiles step by the tile size until they pass the canvas edge, and the last row and
            // column are clipped. For a 100×60 canvas and dotSize 16, x runs 0, 16 … 96 (7
            // columns) and y runs 0 … 48 (4 rows).
            for (x = 0; x < Globals.s_CanvasSizeX; x += w)
            {
                for (y = 0; y < Globals.s_CanvasSizeY; y += h)
                {
                    g.DrawImage(src, x, y, w, h);
                }
            }
            if (g != null) g.Dispose();
            // Only a scaled tile is a separate bitmap; when src is still bmp, it is disposed once
            // on the next line.
            if (src != bmp) src.Dispose();
            bmp.Dispose();
            stream.Dispose();

            return dest;
        }

        /// <summary>
        /// nameの画像(リソースパス指定)から背景タイル用の画像を生成して戻す。
        /// </summary>
        /// <param name="name">画像パス</param>
        /// <returns>Bitmap</returns>
        public static Bitmap GetTone(string name)
        {
            return GetTone(name, -1);
        }

        /// <summary>
        /// nameの画像パスからファイルを読み込んで返す
        /// 画像の読み込みにエラーが出た場合nullを戻す。
        /// </summary>
        /// <param name="name">name</param>
        /// <returns>Bitmap</returns>
        public static Bitmap GetBitmap(string name)
        {
            // Reads the whole file into memory first, so the Bitmap keeps only the MemoryStream
            // alive and the file itself is not held open. Any failure (missing file, no access,
            // not an image) is logged and gives null.
            Bitmap bitmap = null;
            try
            {
                bitmap = (Bitmap)Bitmap.FromStream(new MemoryStream(File.ReadAllBytes(name)));
            }
            catch (Exception ex)
            {
                Debug.WriteLine("GetBitmap:{0}", ex.Message);
            }
            return bitmap;
        }

        /// <summary>
        /// pathフォルダ内のファイルを読み込んでImageListを作成して戻す。
        /// </summary>
        /// <param name="path">フォルダパス</param>
        /// <returns>ImageList</returns>
        public static ImageList GetImageList(string path)
        {
            // Each image is stored at 32×32 with 32-bit colour and keyed by its file name without
            // the folder. Subfolders are not searched.
            int i;
            var il = new ImageList();
            Bitmap bitmap;
            il.ImageSize = new Size(32, 32);
            il.ColorDepth = ColorDepth.Depth32Bit;

            string[] fileNames;
            fileNames = Directory.GetFiles(path, "*.*", System.IO.SearchOption.TopDirectoryOnly);
            for (i = 0; i < fileNames.Length; ++i)
            {
                CheckFile(fileNames[i], 3);
                bitmap = GetBitmap(fileNames[i]);
                // Files that GetBitmap cannot decode return null and are left out, so the list can
                // hold fewer images than the folder has files.
                if (bitmap != null)
                {
                    il.Images.Add(System.IO.Path.GetFileName(fileNames[i]), bitmap);
                }
            }
            return il;
        }

        /// <summary>
        /// 動画の拡張子Hashtableを戻す
        /// </summary>
        /// <returns>Hashtable</returns>
        public static Hashtable GetExtensionsVideo()
        {
            // Keys are lower-case with the dot. The value 1 only marks presence, since CheckFile
            // tests the lookup for non-null. Hashtable keys are case-sensitive here, so callers
            // must lower-case the extension first.
            Hashtable extensions = new Hashtable();
            extensions.Add(".avi", 1);
            extensions.Add(".mp4", 1);
            extensions.Add(".mpeg", 1);
            extensions.Add(".mpg", 1);
            extensions.Add(".m4v", 1);
            extensions.Add(".wmv", 1);
            extensions.Add(".asf", 1);
            extensions.Add(".mkv", 1);
            return extensions;
        }

        /// <summary>
        /// 画像の拡張子Hashtableを戻す
        /// </summary>
        /// <returns>Hashtable</returns>
        public static Hashtable GetExtensionsImage()
        {
            Hashtable extensions = new Hashtable();
            extensions.Add(".bmp", 1);
            extensions.Add(".gif", 1);
            extensions.Add(".jpg", 1);
            extensions.Add(".jpeg", 1);
            extensions.Add(".png", 1);
            extensions.Add(".tif", 1);
            extensions.Add(".tiff", 1);
            extensions.Add(".ico", 1);
            return extensions;
        }

        /// <summary>
        /// ハッシュテーブルにコマンドと引数を格納。
        /// </summary>
        /// <param name="args">args</param>
        /// <returns>Hashtable</returns>
        public static Hashtable AnalysisArgs(string[] args)
        {
            // Splits args into switches and other arguments. argOptions gives the most values each
            // known switch may take; unknown switches get an empty list. Switch names are
            // upper-cased but values are not. For {"-p","3","x","-v","y"}: "-P" takes "3" (its
            // limit is 1), "x" and "y" go to etcArgs, and "-V" gets an empty list.
            int j, i;
            string key;
            var argOptions = new Hashtable();
            argOptions.Add("-P", 1);
            var etc = new Hashtable();
            System.Collections.ArrayList values;
            var etcArgs = new System.Collections.ArrayList();

            for (i = 0; i < args.Length; ++i)
            {
                if (args[i].StartsWith("-"))
                {
                    key = args[i].ToUpper();
                    values = new System.Collections.ArrayList();
                    if (argOptions[key] != null)
                    {
                        // lastIndex is the last args position this switch may consume. i is
                        // advanced for each taken value so the outer loop skips them. Taking stops
                        // early at the next argument that starts with "-".
                        int lastIndex = (int)argOptions[key] + i;
                        j = i + 1;
                        if (j <= lastIndex)
                        {
                            while (j < args.Length && !args[j].StartsWith("-"))
                            {
                                values.Add(args[j]);
                                i += 1;
                                j += 1;
                                if (j > lastIndex)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // A switch given twice keeps its last values.
                    etc[key] = values;
                }
                else
                {
                    etcArgs.Add(args[i]);
                }
            }
            // Every other key here starts with "-", so Add cannot meet an existing "etcArgs" key.
            etc.Add("etcArgs", etcArgs);
            return etc;
        }

        /// <summary>
        /// Stringからintに変換
        /// </summary>
        /// <param name="str">数値を表した文字列</param>
        /// <param name="def">変換できなかった場合の戻り値</param>
        /// <returns>Int</returns>
        public static int StringToInt(string str, int def)
        {
            // Null, empty, non-numeric or out-of-range text all return def, since int.TryParse
            // fails on each of them.
            int num;
            if (int.TryParse(str, out num))
            {
                return num;
            }
            return def;
        }

        /// <summary>
        /// セルからintに変換
        /// </summary>
        /// <param name="object">コントロールのcell(object)</param>
        /// <returns>int</returns>
        public static int CellToInt(object @object)
        {
            // Null, an empty string and text that is not an integer all give 0. A non-string cell
            // value goes through ToString, so a double 12.5 becomes "12.5", fails to parse and
            // gives 0.
            int num = 0;
            int tmp;
            if (@object != null && @object.Equals("") == false)
            {
                num = !int.TryParse(@object.ToString(), out tmp) ? num : tmp;
            }
            return num;
        }

        /// <summary>
        /// セルからdoubleに変換
        /// </summary>
        /// <param name="object">コントロールのcell(object)</param>
        /// <returns>double</returns>
        public static double CellToDouble(object @object)
        {
            double result = 0d;
            double tmp;
            // Parsing uses the current culture, so the decimal separator accepted depends on the
            // system settings. Null, empty and unparseable values give 0.
            if (@object != null && @object.Equals("") == false && double.TryParse(@object.ToString(), out tmp))
            {
                result = tmp;
            }
            return result;
        }

        /// <summary>
        /// セルからstringに変換
        /// </summary>
        /// <param name="object">コントロールのcell(object)</param>
        /// <returns>string</returns>
        public static string CellToString(object @object)
        {
            string resultStr;
            string str = "";
            resultStr = str;
            // Null and an empty string both give "". Any other value comes back as its ToString.
            if (@object != null && @object.Equals(str) == false)
            {
                resultStr = @object.ToString();
            }
            return resultStr;
        }

        /// <summary>
        /// 縦横比を保ったまま出力サイズに収まる倍率を戻す
        /// </summary>
        /// <param name="beforeW">変換するwidth</param>
        /// <param name="beforeH">変換するheight</param>
        /// <param name="afterW">出力width</param>
        /// <param name="afterH">出力height</param>
        /// <returns>double</returns>
        public static double CalcScale(int beforeW, int beforeH, int afterW, int afterH)
        {
            // Takes the smaller of the width and height ratios so both sides fit. For 1920×1080
            // into 800×600, the ratios are 0.4167 and 0.5556, so 0.4167 is returned, which gives
            // 800×450.
            double a;
            double x = (double)afterW / ((double)beforeW);
            a = (double)afterH / ((double)beforeH);
            if (a > x) return x;
            return a;
        }

        /// <summary>
        /// Fits before into after like CalcScale, then rounds both sides down to multiples of n. It
        /// repeats until one scale gives a height that is already a multiple without changing the
        /// width again, keeping the aspect ratio as close as the rounding allows. With n ≤ 1 the
        /// sizes are only truncated. For 1024×512 into 800×800 with n 64: the scale is 0.78125, the
        /// width 800 drops to 768, the scale becomes 0.75, and the height 384 is already a
        /// multiple, so the result is 768×384.
        /// </summary>
        public static unsafe void CalcScaleMultiplesOfN(int beforeW, int beforeH, int afterW, int afterH, int n, int* outW, int* outH)
        {
            double scale;
            int h;
            int w;
            double height;
            int x;
            int y;
            double scaleH;
            double inverseHeight;
            double scaleW;
            double width = (double)beforeW;
            double inverseWidth = 1d / width;
            scaleW = (double)afterW * inverseWidth;
            height = (double)beforeH;
            inverseHeight = 1d / height;
            scaleH = (double)afterH * inverseHeight;
            if (scaleH > scaleW)
            {
                scale = scaleW;
            }
            else
            {
                scale = scaleH;
            }
            if (n <= 1)
            {
                *outW = (int)(width * scale);
                *outH = (int)(height * scale);
            }
            else
            {
                while (true)
                {
                    x = (int)(width * scale);
                    w = x;
                    while (w % n != 0)
                    {
                        w--;
                    }
                    if (x != w)
                    {
                        // Rescale from the rounded width so the height below is computed for the
                        // same scale.
                        scale = (double)w * inverseWidth;
                    }
                    y = (int)(height * scale);
                    h = y;
                    while (h % n != 0)
                    {
                        h--;
                    }
                    if (y == h)
                    {
                        break;
                    }
                    // The rounded height changes the scale, so the next pass recomputes and rounds
                    // the width at this smaller scale.
                    scale = (double)h * inverseHeight;
                }
                *outW = w;
                *outH = h;
            }
        }

        /// <summary>
        /// scaleをnの倍数で出す。
        /// </summary>
        public static unsafe void CalcScaleMultiplesOfN2(int beforeW, int beforeH, int afterW, int afterH, int n, int* outW, int* outH)
        {
            // Single-pass variant of CalcScaleMultiplesOfN: the width is rounded and the scale
            // adjusted once, then the height is rounded down without going back to the width. For
            // 512×384 into 400×400 with n 64, the width 400 becomes 384 (scale 0.75), the height
            // 288 becomes 256, and the result is 384×256.
            int w;
            double scale;
            int h;
            double height;
            int scaledW;
            double inverseWidth = 1d / (double)beforeW;
            double scaleW = (double)afterW * inverseWidth;
            height = (double)beforeH;
            double scaleH = (double)afterH / height;
            if (scaleH > scaleW)
            {
                scale = scaleW;
            }
            else
            {
                scale = scaleH;
            }
            if (n <= 1)
            {
                *outW = (int)((double)beforeW * scale);
                *outH = (int)(height * scale);
            }
            else
            {
                scaledW = (int)((double)beforeW * scale);
                w = scaledW;
                while (w % n != 0)
                {
                    w--;
                }
                if (scaledW != w)
                {
                    scale = (double)w * inverseWidth;
                }
                int scaledH = (int)(height * scale);
                h = scaledH;
                while (h % n != 0)
                {
                    h--;
                }
                *outW = w;
                *outH = h;
            }
        }

        /// <summary>
        /// 入力値のnの倍数を戻す。
        /// </summary>
        /// <param name="input">入力値 </param>
        /// <param name="n">nの倍数</param>
        /// <param name="increment">入力値を増やすならtrue、減らすならfalse</param>
        /// <returns>計算済みの値</returns>
        public static int CalcMultiplesOfN(int input, int n, bool increment)
        {
            // Steps one at a time up (increment) or down from input until the value divides by n,
            // and returns input itself if it already does. For input 37 and n 8, this gives 40
            // upward and 32 downward.
            int j, k, i;
            for (i = input, k = input; ; ++i, --k)
            {
                if (increment == true)
                {
                    j = i;
                }
                else
                {
                    j = k;
                }
                if (j % n == 0)
                {
                    break;
                }
            }
            return j;
        }

        /// <summary>
        /// 実行ファイルのパス+ファイル名を戻す
        /// </summary>
        /// <param name="fileName">ファイル名</param>'
        /// <returns>"実行ファイルパス" + "\\" + "filename</returns>
        public static string GetCurrentPath(string fileName)
        {
            // fileName may contain subfolders. CopyAsset and InitFile pass resource names through
            // here to get paths in the program folder.
            return System.Windows.Forms.Application.StartupPath + "\\" + fileName;
        }

        /// <summary>
        /// 各アセットフォルダチェック。ない場合実行ファイル(exe)内からリソースをコピーする。
        /// 一箇所でもファイルチェックに失敗した場合falseを戻す。
        /// </summary>
        /// <returns>true：ok　false：ng</returns>
        public static bool InitFile()
        {
            // Returns true only when every asset copy worked and both configs were read. On any
            // failure it returns false but still leaves s_Config non-null, because it is cleared
            // at the start and replaced with a new Config at the end if still null.
            int i;
            string[] resourceNames;
            bool result = false;
            Globals.s_Config = null;

            resourceNames = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceNames();
            for (i = 0; i < resourceNames.Length; i++)
            {
                // "RandomPlayer." と "N_" で始まるリソースはコピー対象外
                if (resourceNames[i].StartsWith("RandomPlayer.") == false && resourceNames[i].StartsWith("N_") == false)
                {
                    if (File.Exists(GetCurrentPath(resourceNames[i])) == false)
                    {
                        if (CopyAsset(resourceNames[i], resourceNames[i]) == false)
                        {
                            // コピーエラーを記憶して戻す
                            result = true;
                        }
                    }
                }
            }

            if (result == false)
            {
                // システムコンフィグ読み込み＆バージョンチェック
                Globals.s_SystemConfig = SystemConfig.GetSystemConfig();
                // A system config whose version differs from the expected number is overwritten by
                // the embedded SystemConfig.sys and read again.
                if (Globals.s_SystemConfig.m_Version != 20171020)
                {
                    if (CopyAsset("SystemConfig.sys", "SystemConfig.sys") == false)
                    {
                        result = true;
                    }
                    else
                    {
                        Globals.s_SystemConfig = SystemConfig.GetSystemConfig();
                    }
                }
            }

            if (result == false)
            {
                // ユーザーコンフィグ読み込み
                Globals.s_Config = (Config)(Config.ReadConfig(GetCurrentPath("User.config"), typeof(Config)));
                // A missing or unreadable User.config gives a default Config, and a config without
                // playlists gets the default playlists.
                if (Globals.s_Config == null)
                {
                    Globals.s_Config = new Config();
                }
                if (Globals.s_Config.m_Playlists == null)
                {
                    Globals.s_Config.m_Playlists = Config.GetDefaultPlaylist();
                }

                return true;
            }

            if (Globals.s_Config == null)
            {
                // 初期化失敗してたら初期コンフィグ読み込む
                Globals.s_Config = new Config();
            }
            return false;
        }


        /// <summary>
        /// filePathで指定されたファイルの存在チェックとアクセスできるかチェックを行なう
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>true：OK　false：NG</returns>
        public static bool CheckFile(string filePath)
        {
            return CheckFile(filePath, 3);
        }

        /// <summary>
        /// filePathのファイルが読めて、拡張子が対象(1:動画 2:画像 3:両方)に含まれるかチェックする
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="type">1：動画　2：画像　3：動画と画像</param>
        /// <returns>true：OK　false：NG</returns>
        public static bool CheckFile(string filePath, int type)
        {
            // A file passes only if its lower-cased extension is in a table chosen by the type
            // bits, and it can be opened for reading. For example, "a.MP4" becomes ".mp4", which
            // passes for type 1 or 3 but not 2. A file with no extension gives "" and fails.
            string extension = Path.GetExtension(filePath).ToLower();
            if (!(((type & 1) != 0 && Globals.s_ExtensionVideo[extension] != null) ||
                ((type & 2) != 0 && Globals.s_ExtensionImage[extension] != null)))
            {
                return false;
            }
            try
            {
                // Opening and closing at once proves the file exists and is readable. Any
                // exception here is logged and turns into false.
                using (File.OpenRead(filePath))
                {
                }
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("CheckFile:{0}", ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 実行ファイル内のリソースnameを、実行ファイルのフォルダのfileに書き出す(フォルダも作る)
        /// </summary>
        /// <param name="name">リソース名</param>
        /// <param name="file">書き出し先(実行ファイルのフォルダからの相対パス)</param>
        /// <returns>true：正常終了　false：失敗</returns>
        public static bool CopyAsset(string name, string file)
        {
            try
            {
                // Backslashes become the platform separator, and CreateDirectory builds any
                // missing parent folders. File.Create truncates an existing file, which InitFile
                // relies on to replace SystemConfig.sys.
                string path = GetCurrentPath(file).Replace('\\', Path.DirectorySeparatorChar);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
                using (FileStream fileStream = File.Create(path))
                {
                    stream.CopyTo(fileStream);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error [CopyAsset]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return false;
        }

        /// <summary>
        /// srcパスのファイルをdstパスにコピー
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <returns>true：正常終了　false：失敗</returns>
        public static bool CopyFile(string src, string dst)
        {
            try
            {
                // The true argument lets the copy overwrite an existing destination.
                File.Copy(src, dst, true);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error [CopyFile]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return false;
        }

        /// <summary>
        /// srcパスのファイルをdstパスに移動
        /// </summary>
        /// <param name="src">移動元</param>
        /// <param name="dst">移動先</param>
        /// <returns>true：正常終了　false：失敗</returns>
        public static bool MoveFile(string src, string dst)
        {
            try
            {
                // Without an overwrite option, a destination that already exists makes the move
                // fail, which shows the error and returns false.
                File.Move(src, dst);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error [MoveFile]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return false;
        }

        /// <summary>
        /// filePathのファイルを削除
        /// </summary>
        /// <param name="filePath">削除するファイルのパス</param>
        /// <returns>true：正常終了　false：異常終了</returns>
        public static bool DeleteFile(string filePath)
        {
            try
            {
                // File.Delete does not throw for a file that is already gone, so that case also
                // returns true.
                File.Delete(filePath);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error [DeleteFile]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return false;
        }

        /// <summary>
        /// カラー選択ダイアログを開きnew colorを戻す
        /// </summary>
        /// <param name="r">現在表示の色：赤</param>
        /// <param name="g">現在表示の色：緑</param>
        /// <param name="b">現在表示の色：青</param>
        /// <param name="a">現在表示の色：アルファ</param>
        /// <returns>新しいcolor</returns>
        public static Color SelectColor(float r, float g, float b, float a)
        {
            // Each float is truncated to an int, and Color.FromArgb rejects any component outside
            // 0 to 255.
            return SelectColor(Color.FromArgb((int)a, (int)r, (int)g, (int)b));
        }

        /// <summary>
        /// カラー選択ダイアログを開きnew colorを戻す
        /// </summary>
        /// <param name="color">現在表示の色</param>
        /// <returns>新しいcolor</returns>
        public static Color SelectColor(Color color)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = color;
            dialog.FullOpen = true;
            dialog.CustomColors = new int[]{
				0x000000,
				0xFFFFFF,
				0xFF0000,
				0xFFFF00,
				0x00FF00,
				0x00FFFF,
				0x0000FF,
				0xFF00FF
			};
            // Cancelling the dialog returns the color passed in unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return dialog.Color;
            }
            return color;
        }

        /// <summary>
        /// Bmpを保存(ほぼデバッグ専用)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="file"></param>
        /// <param name="stride"></param>
        /// <param name="format"></param>
        /// <param name="imageFormat"></param>
        public static unsafe void SaveBmp(byte* data, int width, int height, string file, int stride, PixelFormat format, ImageFormat imageFormat)
        {
            Bitmap bitmap = null;
            try
            {
                // A stride of 0 defaults to tightly packed 24-bit rows (width × 3). Bitmap
                // requires the stride to be a multiple of 4, so this default suits widths
                // divisible by 4, for example 640 → 1920.
                if (stride == 0)
                {
                    stride = width * 3;
                }
                System.IntPtr ptr = new System.IntPtr(data);
                // The Bitmap wraps data without copying it, so the buffer must stay valid until
                // Save returns.
                bitmap = new Bitmap(width, height, stride, format, ptr);
                bitmap.Save(file, imageFormat);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error [SaveBmp]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                if (bitmap != null) bitmap.Dispose();
            }
        }

        /// <summary>
        /// bmpを保存(ほぼデバッグ専用)。fileがnullならdefaultのパスに保存
        /// </summary>
        /// <param name="data">byte配列</param>
        /// <param name="width">横</param>
        /// <param name="height">立</param>
        /// <param name="file">保存先</param>
        public static unsafe void SaveBmp(byte* data, int width, int height, string file)
        {
            if (file == null)
            {
                // With no file given, the image goes to Test.jpeg in the program folder, saved in
                // JPEG format from 24-bit RGB data.
                file = GetCurrentPath("Test.jpeg");
            }
            SaveBmp(data, width, height, file, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// defaultのパスにbmpを保存(ほぼデバッグ専用)
        /// </summary>
        /// <param name="data">byte配列</param>
        /// <param name="width">横</param>
        /// <param name="height">立</param>
        public static unsafe void SaveBmp(byte* data, int width, int height)
        {
            SaveBmp(data, width, height, null);
        }

        /// <summary>
        /// MemoryStreamを介してBitmapからBitmapImageに変換する
        /// Bitmapのままではぼやけて見えるので対応
        /// </summary>
        /// <param name="input">BitmapImageに変換したいBitmap</param>
        /// <returns>出力BitmapImage</returns>
        public static BitmapImage BitmapToBitmapImage(Bitmap input)
        {
            BitmapImage bitmapImage;
            using (var wMemory = new MemoryStream())
            {
                // The image is encoded as BMP into memory. OnLoad makes EndInit decode it right
                // away, so the BitmapImage no longer needs the stream. Freeze makes it read-only
                // and usable from other threads.
                input.Save(wMemory, ImageFormat.Bmp);
                bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.CreateOptions = BitmapCreateOptions.None;
                bitmapImage.StreamSource = new MemoryStream(wMemory.ToArray());
                bitmapImage.EndInit();
                bitmapImage.Freeze();
            }
            return bitmapImage;
        }

        /// <summary>
        /// リソース文字列の取得
        /// </summary>
        /// <param name="resourcesName">リソース名</param>
        /// <returns>リソース文字列</returns>
        public static string GetString(string resourcesName)
        {
            // Null gives "", and a name with no resource entry comes back as the name itself. So
            // GetString("Foo") returns "Foo" when no such resource exists.
            if (resourcesName != null)
            {
                string str = s_ResourceManager.GetString(resourcesName);
                if (str != null)
                {
                    return str;
                }
                return resourcesName;
            }
            return "";
        }
        /// <summary>
        /// カーソル表示
        /// </summary>
        public static void CursorShow()
        {
            // Windows keeps a show/hide count for the cursor. The s_CursorHide flag keeps Show and
            // Hide paired, so repeated calls cannot push the count further in either direction.
            if (s_CursorHide)
            {
                s_CursorHide = false;
                Cursor.Show();
            }
        }

        /// <summary>
        /// カーソル非表示
        /// </summary>
        public static void CursorHide()
        {
            // While s_CursorNoHide is set, hiding is refused. A second hide is also skipped, so
            // one CursorShow is always enough to bring the cursor back.
            if (s_CursorNoHide || s_CursorHide)
            {
                return;
            }
            s_CursorHide = true;
            Cursor.Hide();
        }

        /// <summary>
        /// カーソル非表示を解除する(80%プレビュー、フルスクリーン時に使用）
        /// </summary>
        /// <param name="onOff">true：解除、false：しない</param>
        public static void CursorNoHide(bool onOff)
        {
            // Turning the block on also shows the cursor if it is currently hidden; turning it off
            // does not hide it again.
            s_CursorNoHide = onOff;
            if (s_CursorNoHide)
            {
                CursorShow();
            }
        }

        /// <summary>
        /// 秒数を h:mm:ss 形式の文字列にして戻す
        /// </summary>
        public static string GetTimeString(int second)
        {
            int m;
            int h;
            // Seconds, minutes and hours come from integer division. 3725 gives s = 5, h = 1 and m
            // = 2, so the result is "1:02:05". Hours are not padded or capped, so 90000 gives
            // "25:00:00".
            int s = (second - (second / 60) * 60);

            h = (second / 3600);
            m = ((second - h * 3600) / 60);
            return h.ToString("0") + ":" + m.ToString("00") + ":" + s.ToString("00");
        }

        /// <summary>
        /// 自身以外を終了させる。
        /// </summary>
        public static void EndProcess()
        {
            int i;
            Process thisProcess;
            Process[] allProcess;

            thisProcess = Process.GetCurrentProcess();
            allProcess = Process.GetProcesses();
            for (i = 0; i < allProcess.Length; i++)
            {
                // Stops at the first other process with the same name as this one. If none
                // matches, i ends equal to the length and nothing is ended. Only that one process
                // is terminated, even when several match.
                if (allProcess[i].ProcessName.Equals(thisProcess.ProcessName) && allProcess[i].Id != thisProcess.Id)
                {
                    break;
                }
            }

            if (i < allProcess.Length)
            {
                EndProcess(allProcess[i].Id);
            }
        }

        /// <summary>
        /// プロセスIDが一致するプロセスを終了させる
        /// </summary>
        /// <param name="processId">終了させたプロセスID</param>
        public static unsafe void EndProcess(int processId)
        {
            // The process is forced to end with exit code 0. The code then waits at most 500 ms
            // for it to finish before the handle is closed.
            void* accessHandle = OpenProcess(PROCESS_ALL_ACCESS, 0, (uint)processId);
            if (accessHandle != null)
            {
                TerminateProcess(accessHandle, 0);
                WaitForSingleObject(accessHandle, 500);
                CloseHandle(accessHandle);
            }
        }

        /// <summary>
        /// アプリ多重起動を防止して戻す。
        /// </summary>
        /// <param name="mutex">Mutexポインタを入れてdelegateします。</param>
        /// <returns>true：正常 false：多重起動</returns>
        public static bool MultipleStartupCheck(ref System.Threading.Mutex mutex)
        {
            // The named mutex is shared by every instance, and WaitOne(0) tries to take it without
            // waiting. It returns true only for the first instance. The mutex goes back through
            // ref so the caller can hold it for the program's lifetime.
            mutex = new System.Threading.Mutex(false, "ST_" + "RandomPlayer"); ;
            bool result = false;
            try
            {
                result = mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException ex)
            {
                // An abandoned mutex means the previous owner exited without releasing it.
                // Ownership passes to this thread anyway, so this counts as a normal first start.
                result = true;
            }
            return result;
        }
    }
}
