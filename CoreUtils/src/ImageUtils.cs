/*
 * Loads, shrinks, inspects and converts images between GDI+ (System.Drawing) and WPF imaging
 * types. An instance wraps one image loaded from a file. Its GetReducedImage overloads scale that
 * image and, instead of throwing, store the exception message in ErrMessage. The static members
 * work on paths, streams and byte arrays independently. Every method that builds a WPF BitmapImage
 * caches the pixels on load and freezes the result, so the source stream can be closed afterwards
 * and the image can cross threads, which the Task.Run wrappers depend on. Several loaders log
 * failures and return null rather than throw.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Application = System.Windows.Application;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace CoreUtils.Utils
{
    public class ImageUtils
    {
        /// <summary>
        /// 默认支持最大8M
        /// </summary>
        public const long MAX_IMG_SIZE = 1024L * 1024L * 8L;
        /// <summary>
        /// Source image loaded by the constructor and read by every GetReducedImage overload; it is
        /// null only if construction did not complete.
        /// </summary>
        public Image? ResourceImage;
        /// <summary>
        /// Set only by the two percentage overloads, so these two fields hold the size computed by
        /// the most recent percentage-based call.
        /// </summary>
        private int ImageWidth;
        private int ImageHeight;
        /// <summary>
        /// Receives the exception message when a GetReducedImage overload fails; a later success
        /// does not clear it, so it always shows the last failure.
        /// </summary>
        public string ErrMessage;

        /// <summary>
        /// The MemoryStream is not disposed here, which keeps it alive as GDI+ needs for the
        /// lifetime of an image read from a stream.
        /// </summary>
        public static Image ByteToImage(byte[] streamByte)
        {
            return Image.FromStream(new MemoryStream(streamByte));
        }

        /// <summary>
        /// Scans the installed image decoders for the entry whose FormatID equals the format's
        /// Guid, and returns null when no entry matches.
        /// </summary>
        private static ImageCodecInfo getImageEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            foreach(ImageCodecInfo element in ImageCodecInfo.GetImageDecoders())
            {
                if(element.FormatID == format.Guid)
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// An empty path returns null. Otherwise the file is decoded, copied into a Bitmap, and
        /// re-encoded into memory with the codec for the file's own format, with quality passed as
        /// the encoder's Quality parameter; the encoded bytes are returned.
        /// </summary>
        public static byte[] CompressionImage(string filePath, long quality)
        {
            if(filePath == "") { return null; }
            using FileStream fs = File.OpenRead(filePath);
            using(Image img = Image.FromStream(fs))
            using(Bitmap btm = new Bitmap(img))
            {
                ImageCodecInfo encoder = getImageEncoder(img.RawFormat);
                System.Drawing.Imaging.Encoder encoderParams = System.Drawing.Imaging.Encoder.Quality;
                EncoderParameters EncoderParams = new EncoderParameters(1);
                EncoderParameter EncoderParam = new EncoderParameter(encoderParams, quality);
                EncoderParams.Param[0] = EncoderParam;
                using(MemoryStream ms = new MemoryStream())
                {
                    btm.Save(ms, encoder, EncoderParams);
                    EncoderParams.Dispose();
                    EncoderParam.Dispose();
                    fs.Close();

                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// 构造新的字典以设置图像的枚举类型
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, System.Drawing.Imaging.ImageFormat> GetImageFormats()
        {
            Dictionary<string, System.Drawing.Imaging.ImageFormat> result = new Dictionary<string, System.Drawing.Imaging.ImageFormat>();
            // Each public static property of ImageFormat that holds an ImageFormat becomes an
            // entry keyed by "." plus its lower-cased property name, so Jpeg maps to ".jpeg" and
            // Png to ".png"; there is no ".jpg" key.
            PropertyInfo[] properties = typeof(System.Drawing.Imaging.ImageFormat).GetProperties(BindingFlags.Static | BindingFlags.Public);
            foreach(var property in properties)
            {
                System.Drawing.Imaging.ImageFormat format = property.GetValue(null, null) as System.Drawing.Imaging.ImageFormat;
                if(format != null)
                {
                    result.Add("." + property.Name.ToLower(), format);
                }
            }
            return result;
        }

        //构造函数
        public ImageUtils(string ImageFileName)
        {
            // Image.FromFile keeps the file open for as long as the image lives, and a missing or
            // undecodable file makes the constructor throw.
            ResourceImage = Image.FromFile(ImageFileName);
            ErrMessage = "";
        }
        //自动调用的回调函数
        public bool ThumbnailCallback()
        {
            // Serves as the abort delegate that GetThumbnailImage requires; returning false never
            // requests an abort.
            return false;
        }

        /// <summary>
        /// Scales to exactly Width x Height without keeping the aspect ratio. On failure it returns
        /// null and records the message. The caller owns and disposes the returned image.
        /// </summary>
        public Image GetReducedImage(int Width, int Height)
        {
            try
            {
                Image.GetThumbnailImageAbort imgcallback = ThumbnailCallback;
                Image result = ResourceImage.GetThumbnailImage(Width, Height, imgcallback, new System.IntPtr());
                return result;
            }
            catch(Exception ex)
            {
                ErrMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Same scaling as the overload above, but the result is written to targetFilePath as JPEG
        /// whatever the file's extension, then disposed; returns false on failure, with the message
        /// in ErrMessage.
        /// </summary>
        public bool GetReducedImage(int Width, int Height, string targetFilePath)
        {
            try
            {
                Image.GetThumbnailImageAbort imgcallback = ThumbnailCallback;
                Image result = ResourceImage.GetThumbnailImage(Width, Height, imgcallback, new System.IntPtr());
                result.Save(targetFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                result.Dispose();
                return true;
            }
            catch(Exception ex)
            {
                ErrMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Scales both sides by Percent. Convert.ToInt32 rounds halves to the nearest even number,
        /// so a 801x600 image at 0.5 gives 400x300, since 400.5 rounds to 400.
        /// </summary>
        public Image GetReducedImage(double Percent)
        {
            try
            {
                Image.GetThumbnailImageAbort imgCallBack = ThumbnailCallback;
                ImageWidth = Convert.ToInt32(ResourceImage.Width * Percent);
                ImageHeight = Convert.ToInt32(ResourceImage.Height * Percent);
                Image result = ResourceImage.GetThumbnailImage(ImageWidth, ImageHeight, imgCallBack, new System.IntPtr());
                return result;
            }
            catch(Exception ex)
            {
                ErrMessage = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Percentage scaling as above, saved as JPEG to targetFilePath; returns true on success
        /// and false with ErrMessage set on failure.
        /// </summary>
        public bool GetReducedImage(double Percent, string targetFilePath)
        {
            try
            {
                Image.GetThumbnailImageAbort imgCallBack = ThumbnailCallback;
                ImageWidth = Convert.ToInt32(ResourceImage.Width * Percent);
                ImageHeight = Convert.ToInt32(ResourceImage.Height * Percent);
                Image result = ResourceImage.GetThumbnailImage(ImageWidth, ImageHeight, imgCallBack, new System.IntPtr());
                result.Save(targetFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                result.Dispose();
                return true;
            }
            catch(Exception ex)
            {
                ErrMessage = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Writes a JPEG thumbnail of the file at originalImagePath. mode decides how the target
        /// and source rectangles are chosen, and any value other than "W", "H" or "Cut" stretches
        /// the whole image to width x height.
        /// </summary>
        public static void MakeThumbnail(string originalImagePath, string thumbnailPath,
                    int width, int height, string mode)
        {
            using Image originalImage = Image.FromFile(originalImagePath);

            int towidth = width;
            int toheight = height;

            int x = 0;
            int y = 0;
            int ow = originalImage.Width;
            int oh = originalImage.Height;

            // (ow, oh) and (x, y) describe the part of the original that is drawn; they cover the
            // whole image except in "Cut" mode.
            switch(mode)
            {
                // Keeps the aspect ratio from the given width, with integer division: 800x600 at
                // width 200 gives a height of 600*200/800 = 150.
                case "W":
                    toheight = originalImage.Height * width / originalImage.Width;
                    break;
                // Keeps the aspect ratio from the given height: 800x600 at height 300 gives a
                // width of 800*300/600 = 400.
                case "H":
                    towidth = originalImage.Width * height / originalImage.Height;
                    break;
                // Crops a centred region of the target's aspect ratio and scales only that region.
                // Example: 800x600 (ratio 1.33) into 200x200 (ratio 1.0) takes the first branch,
                // with oh = 600, ow = 600*200/200 = 600 and x = (800-600)/2 = 100, so source
                // rectangle (100, 0, 600, 600) fills the 200x200 bitmap.
                case "Cut":
                    if((double)originalImage.Width / (double)originalImage.Height > (double)towidth / (double)toheight)
                    {
                        oh = originalImage.Height;
                        ow = originalImage.Height * towidth / toheight;
                        y = 0;
                        x = (originalImage.Width - ow) / 2;
                    }
                    else
                    {
                        ow = originalImage.Width;
                        oh = originalImage.Width * height / towidth;
                        x = 0;
                        y = (originalImage.Height - oh) / 2;
                    }
                    break;

                default:
                    break;
            }

            Image thumbnailBitmap = new Bitmap(towidth, toheight);

            Graphics drawingGraphics = Graphics.FromImage(thumbnailBitmap);
            // High-quality interpolation and smoothing apply because DrawImage resamples the
            // source rectangle into a target of a different size.
            drawingGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            drawingGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            drawingGraphics.Clear(System.Drawing.Color.Transparent);
            drawingGraphics.DrawImage(originalImage, new Rectangle(0, 0, towidth, toheight),
                new Rectangle(x, y, ow, oh),
                GraphicsUnit.Pixel);

            try
            {
                thumbnailBitmap.Save(thumbnailPath, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch(Exception e)
            {
                throw e;
            }
            finally
            {
                originalImage.Dispose();
                thumbnailBitmap.Dispose();
                drawingGraphics.Dispose();
            }
        }

        /// <summary>
        /// 是否包含中文
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool ContainChinese(string input)
        {
            // Returns true if any character of input falls in the range U+4E00 to U+9FBB.
            string pattern = @"[\u4e00-\u9fbb]";
            return Regex.IsMatch(input, pattern);
        }

        /// <summary>
        /// 用于判断图片格式（通过图片流判断后缀）
        /// </summary>
        /// <param name="_img"></param>
        /// <param name="format"></param>
        /// <returns></returns> 
        public System.Drawing.Imaging.ImageFormat GetImageFormat(Image _img, out string format)
        {
            // Matches the decoded image's RawFormat against JPEG, GIF, PNG and BMP in turn, and
            // returns the format with its extension. Any other format gives null and an empty
            // extension.
            if(_img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg)) { format = ".jpg"; return System.Drawing.Imaging.ImageFormat.Jpeg; }
            else if(_img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif)) { format = ".gif"; return System.Drawing.Imaging.ImageFormat.Gif; }
            else if(_img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png)) { format = ".png"; return System.Drawing.Imaging.ImageFormat.Png; }
            else if(_img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp)) { format = ".bmp"; return System.Drawing.Imaging.ImageFormat.Bmp; }
            format = string.Empty;
            return null;
        }

        /// <summary>
        /// 用于判断图片格式（通过读取图片前两位后缀）
        /// </summary>
        /// <param name="file"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public System.Drawing.Imaging.ImageFormat GetImageFormat(FileStream file, out string format)
        {
            // The read advances the stream by up to two bytes and the position is not restored, so
            // a caller that reads the file afterwards must seek back first.
            Byte[] bt = new Byte[2];
            file.Read(bt, 0, bt.Length);
            // Each byte is written in decimal and the two are joined, so the bytes 255 and 216
            // form the key "255216" checked below.
            string sImageFileType = bt[0].ToString() + bt[1].ToString();  //获取图片后缀
            switch(sImageFileType)
            {
                case "255216": format = ".jpg"; return System.Drawing.Imaging.ImageFormat.Jpeg; //jpg图片  
                case "7173": format = ".gif"; return System.Drawing.Imaging.ImageFormat.Gif; //gif图片  
                case "6677": format = ".bmp"; return System.Drawing.Imaging.ImageFormat.Bmp; //bmp图片  
                case "13780": format = ".png"; return System.Drawing.Imaging.ImageFormat.Png; //png图片  
            }
            format = string.Empty;
            return null;
        }

        /// <summary>
        /// 是否可发送的图片格式
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string IsCanSendImageFormat(string path)
        {
            // An empty return string means the image is acceptable; any other return is a message
            // naming the first check that failed. The checks run in order: existence, size, then
            // decoding and format.
            if(!File.Exists(path)) { return "文件路径不存在"; }
            try
            {
                var fileInfo = new FileInfo(path);
                // The limit is 8 * 1024 * 1024 = 8,388,608 bytes, and a file of exactly that size
                // passes.
                if(fileInfo.Length > MAX_IMG_SIZE)
                {
                    return "最大支持8M以下图片";
                }
                var bytes = File.ReadAllBytes(path);
                using(Stream ms = new MemoryStream(bytes))
                {
                    using Image img = Image.FromStream(ms);
                    // Only JPEG, PNG and BMP are accepted, so GIF and other formats that decode
                    // are still rejected.
                    return img.RawFormat.Equals(ImageFormat.Jpeg)
                           || img.RawFormat.Equals(ImageFormat.Png)
                           || img.RawFormat.Equals(ImageFormat.Bmp)
                        ? ""
                        : "图片格式不正确";
                }
            }
            catch(Exception ex)
            {
                Log.L.info($"生成image失败 {ex}");
                return "获取图片失败";
            }
        }

        /// <summary>
        /// 将BitmapImage对象转换为字节数组
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public static byte[] BitmapImageToByteArray(BitmapImage bmp)
        {
            // Returns the bytes of the image's StreamSource as it is, without re-encoding. The
            // result is null when the image was loaded from a URI, the stream is empty, or any
            // exception occurs. Images from BitmapToBitmapImage and GetImageFromControl keep a
            // disposed MemoryStream as StreamSource, so reading its Length throws and they also
            // yield null.
            byte[] byteArr = null;
            try
            {
                Stream stream = bmp.StreamSource;
                if(stream != null && stream.Length > 0)
                {
                    // Decoding usually leaves the stream at its end, so without this rewind
                    // ReadBytes would return nothing.
                    stream.Position = 0;//设置当前流中的位置！
                    // leaveOpen keeps the image's own stream usable after the read.
                    using(BinaryReader br = new BinaryReader(stream, System.Text.Encoding.UTF8, true))
                    {
                        byteArr = br.ReadBytes((int)stream.Length);
                    }
                }
            }
            catch
            {
            }
            return byteArr;
        }

        /// <summary>
        /// The stream stays owned by the caller. OnLoad decodes everything during EndInit, so the
        /// stream may be closed once this returns, and Freeze makes the image readable from any
        /// thread. Decoding errors propagate to the caller.
        /// </summary>
        public static BitmapImage CreateBitmapImage(Stream streamSource, bool IsIgnoreColorProfile)
        {
            BitmapImage bmpImage = new BitmapImage();
            bmpImage.BeginInit();
            bmpImage.CacheOption = BitmapCacheOption.OnLoad; //确保加载当前的流
            if(IsIgnoreColorProfile)
            {
                bmpImage.CreateOptions = BitmapCreateOptions.IgnoreColorProfile; //这个必须在设置StreamSource之前执行
            }
            bmpImage.StreamSource = streamSource;
            bmpImage.EndInit();
            bmpImage.Freeze();
            return bmpImage;
        }

        /// <summary>
        /// 根据Stream创建BitmapImage对象
        /// 如果创建报错，尝试再创建，
        /// </summary>
        /// <param name="streamSource"></param>
        /// <returns></returns>
        /// 
        public static BitmapImage CreateBitmapImage(Stream streamSource)
        {
            // If the first attempt throws, decoding is retried once with the colour profile
            // ignored; an exception from that retry reaches the caller.
            try
            {
                return CreateBitmapImage(streamSource, false);
            }
            catch(Exception ex)
            {
                // PNG图片加载出错，应该将CreateOptions设为IgnoreColorProfile
                Log.L.error("ImageUtils.CreateBitmapImage: 创建BitmapImage对象出错 " + ex.ToString());
                return CreateBitmapImage(streamSource, true);
            }
        }

        /// <summary>
        /// 通过字符数械创建BitmapImag
        /// </summary>
        /// <param name="byteArray"></param>
        /// <returns></returns>
        public static BitmapImage CreateBitmapImageFromBytes(byte[] byteArray)
        {
            // Null or empty input returns null. The MemoryStream needs no disposal for the image's
            // sake, because OnLoad has already copied the pixels out of it.
            if(byteArray == null || byteArray.Length == 0) { return null; }
            Stream streamSource = new MemoryStream(byteArray);
            return CreateBitmapImage(streamSource);
        }

        /// <summary>
        /// 文件读取成byte数据
        /// </summary>
        /// <param name="filePathName"></param>
        /// <returns></returns>
        public static byte[] ReadFileToBytes(string filePathName)
        {
            // Reads the whole file, with the length taken from FileInfo, and returns null after
            // logging when opening or reading fails.
            try
            {
                //根据一个指定的文件路径，创建一个可操作该文件的文件流对象
                using(var fs = File.Open(filePathName, FileMode.Open, FileAccess.Read))
                {
                    //创建以该文件流对象为参数的二进制读取对象
                    BinaryReader binReader = new BinaryReader(fs);
                    //FileInfo用来读取文件的主要信息
                    FileInfo fileInfo = new FileInfo(filePathName);
                    //通过读取长度返回数组
                    var bytes = binReader.ReadBytes((int)fileInfo.Length);
                    binReader.Close();
                    return bytes;
                }
            }
            catch(Exception ex)
            {
                Log.L.error("ImageUtils.ReadFileToBytes: 读取文件创建bytes出错 " + ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// 通过URL创建BitmapImage对象
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static BitmapImage CreateBitmapFromUri(string uri, bool IsIgnoreColorProfile = false)
        {
            // The string must form an absolute URI or an absolute file path. A relative string
            // makes the Uri constructor throw, which is logged here and returns null, as do a null
            // or empty string and any load failure.
            if(string.IsNullOrEmpty(uri)) { return null; }
            try
            {
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                if(IsIgnoreColorProfile)
                {
                    bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
                }
                bitmapImage.UriSource = new Uri(uri);
                bitmapImage.EndInit();
                // Freeze
                bitmapImage.Freeze();
                return bitmapImage;
            }
            catch(Exception ex)
            {
                Log.L.error("ImageUtils.CreateBitmapFromUri: 创建BitmapImage出错 " + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Runs the synchronous loader on a thread-pool thread, and like it returns null on
        /// failure.
        /// </summary>
        public async static Task<BitmapImage> CreateBitmapFromUriAsync(string uri, bool IsIgnoreColorProfile = false)
        {
            return await Task.Run(() =>
            {
                return ImageUtils.CreateBitmapFromUri(uri, IsIgnoreColorProfile);
            });
        }

        /// <summary>
        /// 通过URI创建一个对象
        /// 如果创建出错，再用另一个参数设置创建
        /// </summary>
        /// <param name="filePathName">绝对路径</param>
        /// <returns></returns>
        public static BitmapImage CreateBitmapImageFromFile(string filePathName)
        {
            try
            {
                // CreateBitmapFromUri returns null on failure, which also leads to the retry.
                return CreateBitmapFromUri(filePathName, false) ?? CreateBitmapFromUri(filePathName, true);
            }
            catch(Exception ex)
            {
                // PNG图片加载出错，应该将CreateOptions设为IgnoreColorProfile
                Log.L.error("ImageUtils.CreateBitmapImageFromFile: 创建BitmapImage对象出错 " + ex.ToString());
                return CreateBitmapFromUri(filePathName, true);
            }
        }

        /// <summary>
        /// 加载包内资源的图片及字符串的web地址
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static BitmapImage CreateBitmapImageFromPackedRes(string uri)
        {
            try
            {
                // Whether GetResourceStream throws or returns null, the failure ends in the catch
                // below, which returns null. The stream is disposed only after CreateBitmapImage
                // has fully decoded it.
                using(var st = Application.GetResourceStream(new Uri(uri)).Stream)
                {
                    return CreateBitmapImage(st);
                }
            }
            catch(Exception ex)
            {
                Log.L.error("CreateBitmapImageFromPackedRes failed.Uri=" + uri +
                    " Ex=" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Bitmap 转换为 BitmapImage
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        public static BitmapImage BitmapToBitmapImage(Bitmap bitmap)
        {
            // A null bitmap returns null. The bitmap is re-encoded as BMP into memory, rewound so
            // the decoder starts at the first byte, and decoded with OnLoad so the stream can be
            // disposed as the using block ends.
            try
            {
                if(bitmap == null)
                    return null;
                BitmapImage bmpImage = new BitmapImage();
                using(MemoryStream stream = new MemoryStream())
                {
                    bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                    stream.Position = 0;
                    bmpImage.BeginInit();
                    bmpImage.StreamSource = stream;
                    bmpImage.CacheOption = BitmapCacheOption.OnLoad;
                    bmpImage.EndInit();
                    bmpImage.Freeze();
                }
                return bmpImage;
            }
            catch(Exception ex)
            {
                Log.L.error($"BitmapToBitmapImage Failed!" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取GIF的封面，只用一帧，以提高运行效率
        /// </summary>
        /// <param name="pPath">路径</param>
        /// <param name="pSavedPath">要保存到的路径</param>
        public static bool GetCoverOfGif(string pPath, string pSavedPath)
        {
            // Saves the first frame of the image as JPEG. It works for single-frame formats too,
            // and returns true whenever no exception occurs, even if there was no frame to save.
            try
            {
                using(Image img = Image.FromFile(pPath))
                {
                    FrameDimension fd = new FrameDimension(img.FrameDimensionsList[0]);
                    //获取帧数（gif图片可能包含多帧，其它格式图片一般仅一帧）
                    int fc = img.GetFrameCount(fd);
                    if(fc > 0)
                    {
                        //设置图片活动帧
                        img.SelectActiveFrame(fd, 0);
                        //保存为指定格式
                        img.Save(pSavedPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    return true;
                }
            }
            catch(Exception ex)
            {
                Log.L.info($"GetCoverOfGif failed:{ex}");
            }
            return false;
        }

        /// <summary>
        /// Runs CreateBitmapImageFromBytes on a thread-pool thread; the frozen result can be used
        /// on the calling thread.
        /// </summary>
        public static async Task<BitmapImage> CreateBitmapImageFromBytesAsync(byte[] array)
        {
            return await Task.Run(() =>
               {
                   return CreateBitmapImageFromBytes(array);
               });
        }

        /// <summary>
        /// 获取GIF的张数
        /// </summary>
        /// <param name="pPath">路径</param>
        public static int GetGifCount(string pPath)
        {
            // Counts frames along the image's first frame dimension; any failure, including a
            // missing file, reports 1.
            try
            {
                using Image img = Image.FromFile(pPath);
                FrameDimension fd = new FrameDimension(img.FrameDimensionsList[0]);
                return img.GetFrameCount(fd);
            }
            catch { }
            return 1;
        }
        /// <summary>
        /// 获取GIF每一帧的相关信息
        /// </summary>
        /// <param name="pPath">路径</param>
        public static void GetGifInfo(string pPath)
        {
            // For each frame it selects the frame, finds the property with id 0x5100, and reads
            // the four bytes at offset i*4 of that property's value as an Int32. The method
            // returns nothing, and failures are only logged.
            try
            {
                using Image pImg = Image.FromFile(pPath);
                FrameDimension fd = new FrameDimension(pImg.FrameDimensionsList[0]);
                int fc = pImg.GetFrameCount(fd);
                for(int i = 0; i < fc; i++)
                {
                    pImg.SelectActiveFrame(fd, i);
                    for(int j = 0; j < pImg.PropertyIdList.Length; j++)
                    {
                        if((int)pImg.PropertyIdList.GetValue(j) == 0x5100)
                        {
                            PropertyItem pItem = (PropertyItem)pImg.PropertyItems.GetValue(j);
                            int nTime = BitConverter.ToInt32(new byte[]
                                                {
                                                    pItem.Value[i*4],
                                                    pItem.Value[1+i*4],
                                                    pItem.Value[2+i*4],
                                                    pItem.Value[3+i*4]
                                                }, 0);
                            break;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Log.L.error("LibCoreUtlis.ImageUtils", $"Error in GetGifInfo. path={pPath} Ex={ex}");
            }
        }

        /// <summary>
        /// 将UI元素转换为Image控件
        /// </summary>
        public BitmapImage? GetImageFromControl(FrameworkElement control)
        {
            // The control's explicit Width and Height size the layout pass, the drawn rectangle
            // and the bitmap, so they must be set; forcing layout here gives a control that is not
            // on screen a rendered size.
            control.Measure(new System.Windows.Size(control.Width, control.Height));
            control.Arrange(new Rect(0, 0, control.Width, control.Height));
            control.UpdateLayout();
            var result = new BitmapImage();
            var drawingvisual = new DrawingVisual();
            using(DrawingContext dc = drawingvisual.RenderOpen())
            {
                // 将控件内容转成位图, 并画到图像上
                VisualBrush vb = new VisualBrush(control)
                { Stretch = Stretch.None };
                // Stretch.None paints the control at its natural size into a rectangle of the same
                // size, so it is not scaled.
                dc.DrawRectangle(vb, null, new Rect(new Point(0, 0),
                    new Point(control.Width, control.Height)));
                dc.Close();
                // 将图像内容转为位图，并用PNG编码器处理
                RenderTargetBitmap rtb =
                    new RenderTargetBitmap((int)control.Width, (int)control.Height, 96, 96, PixelFormats.Pbgra32);
                rtb.Render(drawingvisual);
                rtb.Freeze();

                // The rendering is encoded as PNG and decoded into a BitmapImage with OnLoad, so
                // the MemoryStream can be disposed and the frozen result crosses threads.
                PngBitmapEncoder pbe = new PngBitmapEncoder();
                pbe.Frames.Add(BitmapFrame.Create(rtb));
                using(var ms = new MemoryStream())
                {
                    pbe.Save(ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    result.BeginInit();
                    result.StreamSource = ms;
                    result.CacheOption = BitmapCacheOption.OnLoad;
                    result.EndInit();
                    result.Freeze();
                }
            }
            return result;
        }
    }
}
