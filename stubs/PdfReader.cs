// Stand-in for iTextSharp 5's PdfReader and PdfTextExtractor, which are not served: only the
// members that file_touroku calls. The reading is handed on to PdfPig.
using System;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace iTextSharp.text.pdf
{
    public class PdfReader : IDisposable
    {
        internal PdfDocument Document;

        public PdfReader(string path)
        {
            Document = PdfDocument.Open(path);
        }

        public int NumberOfPages
        {
            get { return Document.NumberOfPages; }
        }

        public void Close()
        {
            Document.Dispose();
        }

        public void Dispose()
        {
            Document.Dispose();
        }
    }
}

namespace iTextSharp.text.pdf.parser
{
    public static class PdfTextExtractor
    {
        /// <summary>
        /// The text of one page, pages numbered from 1.
        /// </summary>
        public static string GetTextFromPage(PdfReader reader, int page)
        {
            return ContentOrderTextExtractor.GetText(reader.Document.GetPage(page));
        }
    }
}
