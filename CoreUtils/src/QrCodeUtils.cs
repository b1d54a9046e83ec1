/*
 * Builds a black-on-white QR code bitmap with QRCoder, optionally with an icon drawn in its centre
 * that is loaded as a WPF application resource. Any exception is logged and turns into a null
 * result, and the caller owns the returned bitmap.
 */
using QRCoder;

namespace CoreUtils.Utils
{
    public class QrCodeUtils
    {
        #region Public Methods

        /// <summary>
        /// 生成二维码图片
        /// </summary>
        /// <param name="msg">字符内容</param>
        /// <param name="pixel">大小</param>
        /// <param name="icon_path">icon路径</param>
        /// <param name="icon_size">icon大小</param>
        /// <param name="icon_border">icon边距</param>
        /// <param name="white_edge">是否有边框</param>
        /// <returns></returns>
        public static System.Drawing.Bitmap? GetQrCodeImage(string msg, int pixel, string icon_path, int icon_size, int icon_border, bool white_edge)
        {
            try
            {
                // Encodes msg at error correction level Q.
                QRCoder.QRCode qrCode = new QRCoder.QRCode(new QRCodeGenerator().CreateQrCode(msg, QRCodeGenerator.ECCLevel.Q, false, false, QRCodeGenerator.EciMode.Default, -1));
                System.Drawing.Bitmap? icon = null;
                if(!string.IsNullOrEmpty(icon_path))
                {
                    // The path is resolved as a relative or absolute resource URI. If no stream
                    // comes back, the error is logged and the code is drawn without an icon.
                    var tmp_stream = System.Windows.Application.GetResourceStream(
                        new Uri(icon_path, UriKind.RelativeOrAbsolute))?.Stream;
                    if (tmp_stream != null)
                    {
                        // A copy, since a Bitmap read from a stream needs that stream while it is
                        // drawn, and the stream is closed below.
                        using (var loaded = new System.Drawing.Bitmap(tmp_stream)) icon = new System.Drawing.Bitmap(loaded);
                        tmp_stream.Close();
                        tmp_stream.Dispose();
                    }
                    else
                    {
                        Log.L.error("QrCode Image Failed! iconstream is null,icon_path is: " + icon_path);
                    }
                }
                // pixel is the size of each module in pixels, icon_size is the icon's share of the
                // image as a percentage, and white_edge decides whether the quiet-zone margin is
                // drawn.
                var result = qrCode.GetGraphic(pixel, System.Drawing.Color.Black, System.Drawing.Color.White, icon, icon_size, icon_border, white_edge);
                // The icon has already been drawn into the result, so its copy can be released
                // here.
                icon?.Dispose();
                return result;
            }
            catch(Exception ex)
            {
                Log.L.error($"QrCode Image Failed!" + ex.Message);
                return null;
            }
        }


        #endregion Public Methods
    }
}
