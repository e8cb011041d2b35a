// Stands in for the DGVPrinter class (a DataGridView printing helper, not served by NuGet):
// lays a grid out on pages under a title and subtitle, with column headers, a footer and page
// numbers, through a PrintDocument, and shows the pages in a print preview, from which they can
// be sent to a printer. Only the members that the forms set. Under Mono a PrintDocument lays
// out pages only for a printer that CUPS knows; setup-printer.sh beside this file adds one.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

public class DGVPrinter
{
    public string Title;
    public string SubTitle;
    public StringFormatFlags SubTitleFormatFlags;
    public bool PageNumbers;
    public bool PageNumberInHeader;
    /// <summary>
    /// Spreads the columns over the page's width in proportion to their widths in the grid.
    /// </summary>
    public bool PorportionalColumns;
    public StringAlignment HeaderCellAlignment;
    public string Footer;
    /// <summary>
    /// Space left between the last row and the footer.
    /// </summary>
    public float FooterSpacing;

    private DataGridView grid;
    private List<DataGridViewColumn> columns;
    private int nextRow;
    private int pageNumber;

    public void PrintDataGridView(DataGridView dgv)
    {
        grid = dgv;
        columns = new List<DataGridViewColumn>();
        foreach (DataGridViewColumn column in grid.Columns)
        {
            if (column.Visible) columns.Add(column);
        }

        PrintDocument document = new PrintDocument();
        document.DocumentName = Title;
        document.BeginPrint += new PrintEventHandler(document_BeginPrint);
        document.PrintPage += new PrintPageEventHandler(document_PrintPage);

        PrintPreviewDialog preview = new PrintPreviewDialog();
        preview.Document = document;
        preview.ShowDialog();
        preview.Dispose();
        document.Dispose();
    }

    // Every run over the pages (the preview's, then the printer's) starts from the first row.
    private void document_BeginPrint(object sender, PrintEventArgs e)
    {
        nextRow = 0;
        pageNumber = 0;
    }

    private void document_PrintPage(object sender, PrintPageEventArgs e)
    {
        Graphics g = e.Graphics;
        RectangleF area = e.MarginBounds;
        float y = area.Top;
        pageNumber++;
        string pageText = "Page " + pageNumber;

        using (Font titleFont = new Font(grid.Font.FontFamily, 18, FontStyle.Bold))
        using (Font subTitleFont = new Font(grid.Font.FontFamily, 12))
        using (Font headerFont = new Font(grid.Font, FontStyle.Bold))
        using (StringFormat centered = new StringFormat())
        using (StringFormat subTitleFormat = new StringFormat(SubTitleFormatFlags))
        using (StringFormat headerFormat = new StringFormat(StringFormatFlags.NoWrap))
        using (StringFormat cellFormat = new StringFormat(StringFormatFlags.NoWrap))
        {
            centered.Alignment = StringAlignment.Center;
            subTitleFormat.Alignment = StringAlignment.Center;
            headerFormat.Alignment = HeaderCellAlignment;
            headerFormat.LineAlignment = StringAlignment.Center;
            headerFormat.Trimming = StringTrimming.EllipsisCharacter;
            cellFormat.LineAlignment = StringAlignment.Center;
            cellFormat.Trimming = StringTrimming.EllipsisCharacter;

            // Title, subtitle and, when asked for there, the page number head every page.
            if (PageNumbers && PageNumberInHeader)
            {
                y += DrawText(g, pageText, grid.Font, area.Left, y, area.Width, centered);
            }
            if (!String.IsNullOrEmpty(Title))
            {
                y += DrawText(g, Title, titleFont, area.Left, y, area.Width, centered);
            }
            if (!String.IsNullOrEmpty(SubTitle))
            {
                y += DrawText(g, SubTitle, subTitleFont, area.Left, y, area.Width, subTitleFormat);
            }
            y += 10;

            // The footer and, below it, the page number sit at the bottom of the page.
            float footerHeight = 0;
            if (!String.IsNullOrEmpty(Footer)) footerHeight += g.MeasureString(Footer, grid.Font, (int)area.Width, centered).Height;
            if (PageNumbers && !PageNumberInHeader) footerHeight += grid.Font.GetHeight(g);
            float footerTop = area.Bottom - footerHeight;
            float rowsBottom = footerTop - FooterSpacing;

            float[] widths = ColumnWidths(area.Width);
            float lineHeight = grid.Font.GetHeight(g) + 6;
            float headerHeight = headerFont.GetHeight(g) + 8;

            DrawRow(g, y, headerHeight, widths, area, headerFont, headerFormat, Brushes.LightGray, null);
            y += headerHeight;

            int rowsOnPage = 0;
            while (nextRow < grid.Rows.Count)
            {
                DataGridViewRow row = grid.Rows[nextRow];
                if (row.IsNewRow) { nextRow++; continue; }
                if (rowsOnPage > 0 && y + lineHeight > rowsBottom) break;
                DrawRow(g, y, lineHeight, widths, area, grid.Font, cellFormat, null, row);
                y += lineHeight;
                nextRow++;
                rowsOnPage++;
            }

            float footerY = footerTop;
            if (!String.IsNullOrEmpty(Footer))
            {
                footerY += DrawText(g, Footer, grid.Font, area.Left, footerY, area.Width, centered);
            }
            if (PageNumbers && !PageNumberInHeader)
            {
                DrawText(g, pageText, grid.Font, area.Left, footerY, area.Width, centered);
            }
        }
        e.HasMorePages = nextRow < grid.Rows.Count && !grid.Rows[nextRow].IsNewRow;
    }

    // The grid's widths as they are, or scaled together to fill the page's width.
    private float[] ColumnWidths(float pageWidth)
    {
        float[] widths = new float[columns.Count];
        float total = 0;
        for (int i = 0; i < columns.Count; i++)
        {
            widths[i] = columns[i].Width;
            total += widths[i];
        }
        if (PorportionalColumns && total > 0)
        {
            for (int i = 0; i < widths.Length; i++) widths[i] = widths[i] * pageWidth / total;
        }
        return widths;
    }

    // One line of boxed cells: the column headers when row is null, else the row's values.
    private void DrawRow(Graphics g, float y, float height, float[] widths, RectangleF area,
        Font font, StringFormat format, Brush background, DataGridViewRow row)
    {
        float x = area.Left;
        for (int i = 0; i < columns.Count; i++)
        {
            RectangleF cell = new RectangleF(x, y, widths[i], height);
            if (background != null) g.FillRectangle(background, cell);
            g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
            string text;
            if (row == null)
            {
                text = columns[i].HeaderText;
            }
            else
            {
                object value = row.Cells[columns[i].Index].FormattedValue;
                text = value == null ? "" : value.ToString();
            }
            RectangleF inner = new RectangleF(cell.X + 2, cell.Y, cell.Width - 4, cell.Height);
            g.DrawString(text, font, Brushes.Black, inner, format);
            x += widths[i];
        }
    }

    // Draws wrapped text across the given width and returns the height it took.
    private float DrawText(Graphics g, string text, Font font, float x, float y, float width, StringFormat format)
    {
        SizeF size = g.MeasureString(text, font, (int)width, format);
        g.DrawString(text, font, Brushes.Black, new RectangleF(x, y, width, size.Height), format);
        return size.Height;
    }
}
