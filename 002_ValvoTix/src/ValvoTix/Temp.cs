using System;
using System.Drawing;
using DevExpress.Utils;

namespace ValvoTix
{
    /// <summary>
    /// Общие настройки экрана: DPI и стили гридов
    /// </summary>
    public static class Temp
    {
        /// <summary>
        /// DPI экрана (96 - масштаб 100%)
        /// </summary>
        public static readonly float Dpi = ScreenDpiX();

        private static float ScreenDpiX()
        {
            // Measures the desktop DPI once, when the type is first used, so later DPI changes are
            // not seen. For example, 144 means 150% scaling.
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero)) return graphics.DpiX;
        }

        /// <summary>
        /// Стиль гридов-списков
        /// </summary>
        public static readonly AppearanceObject GridListStyle = new AppearanceObject { Font = new Font("Tahoma", 9F) };

        /// <summary>
        /// Стиль гридов-деталей
        /// </summary>
        public static readonly AppearanceObject GridDetailStyle = new AppearanceObject { Font = new Font("Tahoma", 8.25F) };
    }
}
