/*
 * Loads an embedded font from resource bytes once and hands out Font objects built from it. The
 * first call registers the bytes with GDI and copies them into unmanaged memory for a
 * PrivateFontCollection. Later calls reuse that collection.
 */
using System;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Drawing;
using MetroFramework.Properties;
using System.Windows.Forms;

namespace MetroFramework
{
    class UtilFonts
    {
        /// <summary>
        /// Static, so every instance shares one collection. It stays null until the first
        /// GetWebdingsFont call.
        /// </summary>
        static PrivateFontCollection m_pfc;
        [System.Security.SecurityCritical]
        [DllImport("gdi32.dll")]
        private static extern IntPtr AddFontMemResourceEx(
            byte[] pbFont,
            int cbFont,
            IntPtr pdv,
            out uint pcFonts
            );
        /// <summary>
        /// Returns null when the collection has no families, otherwise a font of the first family
        /// at the given size.
        /// </summary>
        public Font GetWebdingsFont(float size)
        {
            Font result = null;
            if (m_pfc == null)
            {
                System.IO.Stream strm = new System.IO.MemoryStream(Resources.webdingsDefault);
                if (strm != null)
                {
                    byte[] fontdatabuffer = new byte[strm.Length];
                    strm.Read(fontdatabuffer, 0, fontdatabuffer.Length);
                    UInt32 dummy;
                    // Registers the font with GDI for the process. The returned font count is not
                    // used.
                    AddFontMemResourceEx(fontdatabuffer, fontdatabuffer.Length, IntPtr.Zero, out dummy);
                    // AddMemoryFont takes an unmanaged pointer, so the bytes are copied into
                    // co-task memory first.
                    IntPtr pFont = Marshal.AllocCoTaskMem(fontdatabuffer.Length);
                    Marshal.Copy(fontdatabuffer, 0, pFont, fontdatabuffer.Length);
                    m_pfc = new PrivateFontCollection();
                    m_pfc.AddMemoryFont(pFont, fontdatabuffer.Length);
                }
            }
            if (m_pfc.Families.Length > 0)
                result = new Font(m_pfc.Families[0], size);
            return result;
        }
    }
}
