// Stand-in for Xceed.Words.NET's DocX, which is not served: only the members that
// file_touroku calls. The reading is handed on to DocumentFormat.OpenXml.
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Xceed.Words.NET
{
    public class DocX : IDisposable
    {
        private WordprocessingDocument _document;

        private DocX(WordprocessingDocument document)
        {
            _document = document;
        }

        public static DocX Load(string path)
        {
            return new DocX(WordprocessingDocument.Open(path, false));
        }

        /// <summary>
        /// The document's text, a line per paragraph.
        /// </summary>
        public string Text
        {
            get
            {
                return string.Join("\n", _document.MainDocumentPart.Document.Body.Descendants<Paragraph>().Select(p => p.InnerText));
            }
        }

        public void Dispose()
        {
            _document.Dispose();
        }
    }
}
