/*
 * Prints one page per device name on the default printer, each page with the PNG saved under the
 * same path QRCreater uses and the name below it. The PNGs must already exist, because each page
 * reads its file from disk while printing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using TorneVel.QR.Common;

namespace TorneVel.QR.QR
{
    class QRPrinter
    {
        /// <summary>
        /// 既定のプリンターで、機器ごとに1ページずつQRコードと機器名を印刷する
        /// </summary>
        public void PrintQR(String login_id, String company_name, String basegroup_name, List<String> device_names)
        {
            // page is captured by the PrintPage handler; it counts the pages printed so far and
            // picks the name for the next page.
            int page = 0;
            using (var document = new PrintDocument())
            using (var font = new Font(FontFamily.GenericSansSerif, 16))
            {
                document.PrintPage += (sender, e) =>
                {
                    String path = FileUtil.combinePathUser(login_id, "QR", company_name, basegroup_name, device_names[page] + ".png");
                    // Image.FromFile throws FileNotFoundException for a missing PNG; disposing the
                    // image releases the file.
                    using (var image = Image.FromFile(path))
                    {
                        // The code is a square half the shorter side of the margin box: margins of
                        // 650 by 900 give 325.
                        int size = Math.Min(e.MarginBounds.Width, e.MarginBounds.Height) / 2;
                        e.Graphics.DrawImage(image, e.MarginBounds.Left, e.MarginBounds.Top, size, size);
                        e.Graphics.DrawString(device_names[page], font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + size + 10);
                    }
                    page++;
                    // Printing stops after the last name. PrintDocument raises PrintPage at least
                    // once, so an empty list throws at device_names[0].
                    e.HasMorePages = page < device_names.Count;
                };
                document.Print();
            }
        }
    }
}
