/*
 * Writes a grey "Side X af Y" footer centred below each PDF page, where Y is not known until the
 * document is finished. Each page draws "Side X af " directly and places one shared template right
 * after it. When the document closes, the page total is written into that template, so it appears
 * on every page. OnOpenDocument must run first, because it creates the content byte and template
 * that the other handlers use.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dk.Zentevia.Tax.RenmeLia
{
    public class PageEventHelper : PdfPageEventHelper
    {
        private readonly Font _bodyFont = FontFactory.GetFont("Calibri", 10);
        private PdfContentByte cb;
        private PdfTemplate template;

        public override void OnOpenDocument(PdfWriter writer, Document document)
        {
            cb = writer.DirectContent;
            template = cb.CreateTemplate(50, 50);
        }

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            base.OnEndPage(writer, document);
            int pageN = writer.PageNumber;
            var text = "Side " + pageN + " af ";
            float len = _bodyFont.GetCalculatedBaseFont(false).GetWidthPoint(text, _bodyFont.Size);
            Rectangle pageSize = document.PageSize;
            cb.SetRgbColorFill(100, 100, 100);

            cb.BeginText();
            cb.SetFontAndSize(_bodyFont.GetCalculatedBaseFont(false), _bodyFont.Size);
            cb.SetTextMatrix(document.LeftMargin, pageSize.GetBottom(document.BottomMargin));
            cb.ShowTextAligned(Element.ALIGN_CENTER, text, pageSize.Width / 2, pageSize.GetBottom(document.BottomMargin-10), 0);
            cb.EndText();
            // The template's x position is half the page width plus half the measured text width,
            // which is the right edge of the centred text.
            cb.AddTemplate(template, pageSize.Width / 2 + len / 2, pageSize.GetBottom(document.BottomMargin-10));
        }

        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            base.OnCloseDocument(writer, document);
            template.BeginText();
            template.SetFontAndSize(_bodyFont.GetCalculatedBaseFont(false), _bodyFont.Size);
            template.SetTextMatrix(0, 0);
            // At close, the writer's page number is already one past the last page, so a
            // three-page document writes 4 - 1 = 3.
            template.ShowText((writer.PageNumber - 1).ToString() ?? "");
            template.EndText();
        }
    }
}
