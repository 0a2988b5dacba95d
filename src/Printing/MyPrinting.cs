/*
 * Builds a one-page PDF report from a screenshot. It draws a fixed address block at the top right,
 * then the current Windows user, today's date, the project name and the module at the left, and
 * the bitmap below them. Print drives the sequence: it stores the module in a field that
 * CreateUser reads, draws everything through one XGraphics, then asks for a file name and opens
 * the saved file. Every vertical position is 20 points plus a whole multiple of the 12-point font
 * height, so the blocks stack without measuring any text.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using ACT20MExample.Properties;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace ACT20MExample.Printing
{
    class MyPrinting
    {
        #region Main
        /// <summary>
        /// Top margin in points that vertical positions start from; text rows below it are one font
        /// height apart.
        /// </summary>
        private const int MainOffset = 20;
        /// <summary>
        /// Module name for the current report, set by Print and read by CreateUser; empty until the
        /// first Print.
        /// </summary>
        private string _module = string.Empty;

        static MyPrinting()
        {
            // PDFsharp finds no system fonts on its own here, so text falls back to its own resolver.
            GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
        }

        public MyPrinting()
        {
            // Print replaces this document, so until Print runs Document has no pages.
            Document = new PdfDocument();
        }

        public PdfDocument Document { get; private set; }

        /// <summary>
        /// Each call starts a new Document of one page, since a saved Document can't take another.
        /// The module must be stored before CreateUser, which reads it.
        /// </summary>
        public void Print(Bitmap bmp, string module, string projectName)
        {
            Document = new PdfDocument();
            var page = Document.AddPage();
            var gfx = XGraphics.FromPdfPage(page);
            _module = module;

            SetDocumentInfo();
            CreateHeader(page, gfx);
            CreateUser(page, gfx, projectName);
            AddScreenshot(bmp, gfx);
            // The drawing surface is released after all drawing and before the save dialog writes
            // the document.
            gfx.Dispose();

            // An empty name means the dialog was cancelled, so nothing is opened.
            var fileName = SavePdfFile();
            if(!string.IsNullOrEmpty(fileName))
                ShowFile(fileName);
        }

        private void AddScreenshot(Bitmap bmp, XGraphics gfx)
        {

            var fontFloat = new XFont("Times New Roman", 12, XFontStyleEx.Regular);
            // The image starts one blank row below the module line, whose top is 14 heights below
            // MainOffset. With a font height of 14 points, the image top is 20 + 16 × 14 = 244.
            var offsetUser = MainOffset + 16*fontFloat.Height;

            var png = new MemoryStream();
            // The bitmap reaches PDFsharp as a PNG copy in memory; rewinding to 0 lets XImage read
            // from the start instead of the end where Save left the stream.
            bmp.Save(png, ImageFormat.Png);
            png.Position = 0;
            // The bitmap is scaled into a box 30 points from the left, page width minus 50 wide
            // and half the page height tall.
            gfx.DrawImage(XImage.FromStream(png), new XRect(30, offsetUser,
                gfx.PdfPage.Width - 50, gfx.PdfPage.Height/2));
        }

        private void CreateHeader(PdfPage page, XGraphics gfx)
        {
            var font = new XFont("Times New Roman", 12, XFontStyleEx.Regular);
            // The third address line sits two font heights below the first, which starts at offset
            // 20, the same value as MainOffset.
            var offsetExt = MainOffset + font.Height * 2;

            const int offset = 20;

            // Left edge of the address block, 20 points left of the two-thirds mark; on a page 600
            // wide that is 400 − 20 = 380.
            var rightOffset = (2*page.Width/3 - offset);

            gfx.DrawString("Telsarel Interface GmbH & Co.KG", font, XBrushes.Black,
                new XRect(rightOffset, offset, page.Width, page.Height), XStringFormats.TopLeft);

            gfx.DrawString("Sample Street 1", font, XBrushes.Black,
                new XRect(rightOffset, MainOffset + font.Height , page.Width, page.Height),
                XStringFormats.TopLeft);

            gfx.DrawString("D-00000 Sampletown", font, XBrushes.Black,
                new XRect(rightOffset, offsetExt, page.Width, page.Height),
                XStringFormats.TopLeft);
        }

        private void CreateUser(PdfPage page, XGraphics gfx, string name)
        {
            var font = new XFont("Times New Roman", 12, XFontStyleEx.Regular);
            const int offset = 30;

            // The user block starts ten font heights below MainOffset, leaving room under the
            // address block.
            var offsetUser = MainOffset + 10 * font.Height;
            var user = WindowsIdentity.GetCurrent();

            // With no identity the user row stays blank, and the rows below keep their fixed
            // positions.
            if (user != null)
            {
                var userName = user.Name;
                gfx.DrawString("User: " + userName, font, XBrushes.Black,
                    new XRect(offset, offsetUser, page.Width, page.Height),
                    XStringFormats.TopLeft);
            }

            var date = DateTime.Now.ToShortDateString();

            var offsetDate = offsetUser + font.Height;
            gfx.DrawString("Date: " + date, font, XBrushes.Black,
                new XRect(offset, offsetDate, page.Width, page.Height), XStringFormats.TopLeft);

            // The doubled height leaves an empty row after the date; date, project and module end
            // up 11, 13 and 14 heights below MainOffset.
            var offsetProjName = offsetDate + 2*font.Height;
            gfx.DrawString("Project Name: " + name, font, XBrushes.Black,
                new XRect(offset, offsetProjName, page.Width, page.Height), XStringFormats.TopLeft);

            var offsetModName = offsetProjName + font.Height;
            gfx.DrawString("Module: " + _module, font, XBrushes.Black,
                new XRect(offset, offsetModName, page.Width, page.Height), XStringFormats.TopLeft);

        }

        private void SetDocumentInfo()
        {
            Document.Info.Title = "Telsarel ACT20M Tool";
            Document.Info.Author = "User";
            Document.Info.Subject = "ACT20M Tool";
        }

        private string SavePdfFile()
        {
            using (var dialog = new SaveFileDialog {Filter = Resources.SavePdfFile})
            {
                var result = dialog.ShowDialog();
                // Any result other than Cancel, such as OK, saves to the chosen name and returns
                // it.
                if (result != DialogResult.Cancel)
                {
                    Document.Save(dialog.FileName);
                    return dialog.FileName;
                }
            }
            return string.Empty;
        }

        private void ShowFile(string path)
        {
            // Process.Start receives only the path and opens the saved file; this guard repeats
            // the check Print already made.
            if (!string.IsNullOrEmpty(path))
                Process.Start(path);
        }
        #endregion
    }
}
