// Stand-in for iText 7's Kernel, IO and Layout types used by the PDF export: hands the work to iTextSharp.
using System.Collections.Generic;
using System.IO;
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout.Element;
using iText.Layout.Properties;
using S = iTextSharp.text;
using SP = iTextSharp.text.pdf;

namespace iText.Kernel.Pdf
{
    public class PdfWriter
    {
        internal readonly Stream Output;

        public PdfWriter(string filename)
        {
            Output = new FileStream(filename, FileMode.Create, FileAccess.Write);
        }
    }

    public class PdfDocument
    {
        internal readonly PdfWriter Writer;

        public PdfDocument(PdfWriter writer)
        {
            Writer = writer;
        }
    }
}

namespace iText.Kernel.Geom
{
    public class PageSize
    {
        public static readonly PageSize A4 = new PageSize(S.PageSize.A4);
        internal readonly S.Rectangle Rect;

        private PageSize(S.Rectangle rect)
        {
            Rect = rect;
        }
    }
}

namespace iText.Kernel.Colors
{
    public class Color
    {
        internal readonly S.BaseColor Base;

        internal Color(S.BaseColor color)
        {
            Base = color;
        }
    }

    public static class ColorConstants
    {
        public static readonly Color RED = new Color(S.BaseColor.Red);
        public static readonly Color WHITE = new Color(S.BaseColor.White);
        public static readonly Color DARK_GRAY = new Color(S.BaseColor.DarkGray);
    }
}

namespace iText.Kernel.Font
{
    public class PdfFont
    {
        internal readonly SP.BaseFont Base;

        internal PdfFont(SP.BaseFont font)
        {
            Base = font;
        }
    }

    public static class PdfFontFactory
    {
        // Standard fonts ("Times-Italic", ...) are built into iTextSharp.
        public static PdfFont CreateFont(string fontProgram)
        {
            return new PdfFont(SP.BaseFont.CreateFont(fontProgram, SP.BaseFont.WINANSI, SP.BaseFont.NOT_EMBEDDED));
        }
    }
}

namespace iText.IO.Image
{
    public class ImageData
    {
        internal readonly S.Image Img;

        internal ImageData(S.Image image)
        {
            Img = image;
        }
    }

    public static class ImageDataFactory
    {
        public static ImageData Create(byte[] bytes)
        {
            return new ImageData(S.Image.GetInstance(bytes));
        }

        public static ImageData Create(string filename)
        {
            return new ImageData(S.Image.GetInstance(filename));
        }
    }
}

namespace iText.Layout.Properties
{
    // Percent arrays are equal shares, so a table only needs their count.
    public class UnitValue
    {
        private UnitValue()
        {
        }

        public static UnitValue[] CreatePercentArray(int size)
        {
            UnitValue[] values = new UnitValue[size];
            for (int i = 0; i < size; i++)
            {
                values[i] = new UnitValue();
            }
            return values;
        }
    }
}

namespace iText.Layout.Element
{
    public class Text
    {
        internal readonly S.Chunk Chunk;

        public Text(string text)
        {
            Chunk = new S.Chunk(text, new S.Font(S.Font.HELVETICA, 12));
        }

        public Text SetFont(PdfFont font)
        {
            Chunk.Font = new S.Font(font.Base, Chunk.Font.Size, S.Font.NORMAL, Chunk.Font.Color);
            return this;
        }

        public Text SetFontColor(Color color)
        {
            Chunk.Font.Color = color.Base;
            return this;
        }

        public Text SetFontSize(float size)
        {
            Chunk.Font.Size = size;
            return this;
        }
    }

    public class Paragraph
    {
        internal readonly S.Paragraph Para;

        // An empty paragraph is a blank line.
        public Paragraph()
        {
            Para = new S.Paragraph(" ");
        }

        public Paragraph(string text)
        {
            Para = new S.Paragraph(text);
        }

        public Paragraph(Text text)
        {
            Para = new S.Paragraph(text.Chunk);
        }

        // iTextSharp paragraphs fill their container (here a cell no wider than 500 pt).
        public Paragraph SetWidth(float width)
        {
            return this;
        }
    }

    public class Image
    {
        internal readonly S.Image Img;

        public Image(ImageData data)
        {
            Img = S.Image.GetInstance(data.Img);
        }
    }

    public class Cell
    {
        internal readonly SP.PdfPCell PCell = new SP.PdfPCell();

        public Cell Add(Image image)
        {
            image.Img.WidthPercentage = 0; // natural size, not stretched to the cell
            PCell.AddElement(image.Img);
            return this;
        }
    }

    public class Table
    {
        private readonly SP.PdfPTable _table;
        private readonly List<SP.PdfPCell> _cells = new List<SP.PdfPCell>();
        private Color _background;

        public Table(UnitValue[] columnWidths)
        {
            _table = new SP.PdfPTable(columnWidths.Length);
            _table.HorizontalAlignment = S.Element.ALIGN_LEFT;
        }

        public Table UseAllAvailableWidth()
        {
            _table.WidthPercentage = 100;
            _table.LockedWidth = false;
            return this;
        }

        public Table SetWidth(float width)
        {
            _table.TotalWidth = width;
            _table.LockedWidth = true;
            return this;
        }

        // Only affects stroked text in iText 7; nothing to hand over.
        public Table SetStrokeWidth(float strokeWidth)
        {
            return this;
        }

        public Table AddCell(Cell cell)
        {
            _cells.Add(cell.PCell);
            return this;
        }

        public Table AddCell(Paragraph paragraph)
        {
            SP.PdfPCell cell = new SP.PdfPCell();
            cell.AddElement(paragraph.Para);
            _cells.Add(cell);
            return this;
        }

        // Covers the whole table, so it is painted into every cell when the table is added.
        public Table SetBackgroundColor(Color color)
        {
            _background = color;
            return this;
        }

        internal SP.PdfPTable Build()
        {
            foreach (SP.PdfPCell cell in _cells)
            {
                cell.BackgroundColor = _background?.Base;
                _table.AddCell(cell);
            }
            _cells.Clear();
            return _table;
        }
    }
}

namespace iText.Layout
{
    public class Document
    {
        private readonly S.Document _doc;

        public Document(PdfDocument pdfDoc, PageSize pageSize)
        {
            _doc = new S.Document(pageSize.Rect);
            SP.PdfWriter.GetInstance(_doc, pdfDoc.Writer.Output);
            _doc.Open();
        }

        public Document Add(Table table)
        {
            _doc.Add(table.Build());
            return this;
        }

        public Document Add(Paragraph paragraph)
        {
            _doc.Add(paragraph.Para);
            return this;
        }

        public Document Add(Image image)
        {
            _doc.Add(image.Img);
            return this;
        }

        // Writes the end of the PDF and closes the file.
        public void Close()
        {
            _doc.Close();
        }
    }
}
