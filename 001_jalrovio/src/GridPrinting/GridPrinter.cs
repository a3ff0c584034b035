using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GridPrinting
{
    /// <summary>
    /// Draws the used rows of the ladder grid, as the grid itself paints them, with the parameter
    /// table below, into one picture; saves that picture as an image file or prints it in pages.
    /// </summary>
    public class GridPrinter
    {
        private static readonly string[] CoilHeaders = new string[] { "", "是否执行", "角标", "", "是否执行", "角标" };

        private static readonly int[] CoilWidths = new int[] { 60, 80, 100, 60, 80, 100 };

        private const int CoilRowHeight = 22;

        private readonly Form owner;

        private readonly DataGridView grid;

        private readonly DataTable ladder;

        private readonly int usedRows;

        private readonly DataTable coil;

        private readonly bool show;

        private Bitmap image;

        /// <summary>
        /// Heights in the picture where a page may end: the bottom of each row.
        /// </summary>
        private readonly List<int> rowBottoms = new List<int>();

        private int printedTop;

        public GridPrinter(Form owner, DataGridView grid, DataTable ladder, int usedRows, DataTable coil, bool show)
        {
            this.owner = owner;
            this.grid = grid;
            this.ladder = ladder;
            this.usedRows = Math.Min(usedRows, grid.Rows.Count);
            this.coil = coil;
            this.show = show;
        }

        /// <summary>
        /// Saves the picture in the format of the chosen file's extension (PNG unless .bmp or
        /// .jpg), then opens the file when the printer was made to show it.
        /// </summary>
        public void SaveAsImage()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "PNG (*.png)|*.png|BMP (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg";
            dialog.DefaultExt = "png";
            dialog.AddExtension = true;
            if (dialog.ShowDialog(this.owner) != DialogResult.OK)
            {
                return;
            }
            string ext = System.IO.Path.GetExtension(dialog.FileName).ToLowerInvariant();
            ImageFormat format = ext == ".bmp" ? ImageFormat.Bmp : (ext == ".jpg" || ext == ".jpeg") ? ImageFormat.Jpeg : ImageFormat.Png;
            using (Bitmap picture = this.Render())
            {
                picture.Save(dialog.FileName, format);
            }
            if (this.show)
            {
                try
                {
                    // The saved file opens in the system's viewer; where there is none, it is
                    // only saved.
                    Process.Start(dialog.FileName);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Prints the picture on as many pages as it needs, scaled down to the page width and cut
        /// between rows.
        /// </summary>
        public void ShowPrintDialog()
        {
            PrintDocument document = new PrintDocument();
            document.DocumentName = this.owner.Text;
            document.BeginPrint += delegate { this.printedTop = 0; };
            document.PrintPage += new PrintPageEventHandler(this.PrintPage);
            // Shows the page being printed and, when printing to a file, asks for its name.
            document.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
            PrintDialog dialog = new PrintDialog();
            dialog.Document = document;
            dialog.AllowPrintToFile = true;
            dialog.UseEXDialog = true;
            if (dialog.ShowDialog(this.owner) == DialogResult.OK)
            {
                using (this.image = this.Render())
                {
                    try
                    {
                        document.Print();
                    }
                    catch (Exception ex)
                    {
                        // No printer, a refused file or a cancelled file choice: nothing is
                        // printed and the reason is shown.
                        MessageBox.Show(this.owner, ex.Message);
                    }
                }
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle area = e.MarginBounds;
            float scale = Math.Min(1f, (float)area.Width / this.image.Width);
            int pageHeight = (int)(area.Height / scale);
            // The page ends at the last row bottom that fits; a row taller than a page is cut.
            int bottom = Math.Min(this.printedTop + pageHeight, this.image.Height);
            if (bottom < this.image.Height)
            {
                int cut = this.rowBottoms.FindLast(y => y > this.printedTop && y <= bottom);
                if (cut > 0)
                {
                    bottom = cut;
                }
            }
            Rectangle source = new Rectangle(0, this.printedTop, this.image.Width, bottom - this.printedTop);
            RectangleF target = new RectangleF(area.Left, area.Top, source.Width * scale, source.Height * scale);
            e.Graphics.DrawImage(this.image, target, source, GraphicsUnit.Pixel);
            this.printedTop = bottom;
            e.HasMorePages = this.printedTop < this.image.Height;
        }

        /// <summary>
        /// The ladder rows above, the parameter table below, on white.
        /// </summary>
        private Bitmap Render()
        {
            this.rowBottoms.Clear();
            using (Bitmap rows = this.RenderRows())
            {
                int coilRows = this.coil == null ? 0 : this.coil.Rows.Count;
                int coilWidth = 0;
                foreach (int w in CoilWidths)
                {
                    coilWidth += w;
                }
                int gap = coilRows > 0 ? CoilRowHeight : 0;
                // One pixel more than the table, for its right and bottom lines.
                int height = rows.Height + gap + (coilRows > 0 ? (coilRows + 1) * CoilRowHeight + 1 : 0);
                Bitmap picture = new Bitmap(Math.Max(rows.Width, coilWidth + 1), Math.Max(height, 1));
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.White);
                    g.DrawImage(rows, 0, 0, rows.Width, rows.Height);
                    if (coilRows > 0)
                    {
                        this.DrawCoil(g, rows.Height + gap);
                    }
                }
                return picture;
            }
        }

        /// <summary>
        /// Has the grid paint itself, row headers included, at the size of its used rows, with no
        /// border, scroll bars, current cell or selection, then puts it back as it was. The grid
        /// makes a cell's picture while painting it, so it paints twice: the second time every
        /// cell has one.
        /// </summary>
        private Bitmap RenderRows()
        {
            int width = this.grid.RowHeadersVisible ? this.grid.RowHeadersWidth : 0;
            for (int i = 0; i < this.ladder.Columns.Count && i < this.grid.Columns.Count; i++)
            {
                width += this.grid.Columns[i].Width;
            }
            int height = this.grid.ColumnHeadersVisible ? this.grid.ColumnHeadersHeight : 0;
            for (int i = 0; i < this.usedRows; i++)
            {
                height += this.grid.Rows[i].Height;
                this.rowBottoms.Add(height);
            }
            // Kept by position: under Mono, a cell put in with Cells[i] = cell is inserted, so the
            // current cell object may have moved past the last column.
            Point current = this.grid.CurrentCellAddress;
            DataGridViewCell selected = this.grid.SelectedCells.Count > 0 ? this.grid.SelectedCells[0] : null;
            int firstRow = this.grid.FirstDisplayedScrollingRowIndex;
            int offset = this.grid.HorizontalScrollingOffset;
            DockStyle dock = this.grid.Dock;
            Rectangle bounds = this.grid.Bounds;
            BorderStyle border = this.grid.BorderStyle;
            ScrollBars bars = this.grid.ScrollBars;
            Control parent = this.grid.Parent;
            if (parent != null)
            {
                parent.SuspendLayout();
            }
            Bitmap rows = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            try
            {
                this.grid.CurrentCell = null;
                this.grid.ClearSelection();
                if (this.grid.Rows.Count > 0)
                {
                    this.grid.FirstDisplayedScrollingRowIndex = 0;
                }
                this.grid.HorizontalScrollingOffset = 0;
                this.grid.ScrollBars = ScrollBars.None;
                this.grid.BorderStyle = BorderStyle.None;
                this.grid.Dock = DockStyle.None;
                this.grid.Bounds = new Rectangle(bounds.Location, rows.Size);
                this.grid.DrawToBitmap(rows, new Rectangle(Point.Empty, rows.Size));
                this.grid.DrawToBitmap(rows, new Rectangle(Point.Empty, rows.Size));
            }
            finally
            {
                this.grid.Dock = dock;
                this.grid.Bounds = bounds;
                this.grid.BorderStyle = border;
                this.grid.ScrollBars = bars;
                if (firstRow >= 0 && firstRow < this.grid.Rows.Count)
                {
                    this.grid.FirstDisplayedScrollingRowIndex = firstRow;
                }
                this.grid.HorizontalScrollingOffset = offset;
                this.grid.CurrentCell = current.X >= 0 ? this.grid[current.X, current.Y] : null;
                this.grid.ClearSelection();
                if (selected != null)
                {
                    selected.Selected = true;
                }
                if (parent != null)
                {
                    parent.ResumeLayout();
                }
            }
            return rows;
        }

        /// <summary>
        /// The parameter table as the parameter dialog lays it out: per row, the read name, its
        /// execute flag and index, then the write name, its execute flag and index.
        /// </summary>
        private void DrawCoil(Graphics g, int top)
        {
            string[] prefixes = ItemCatalog.LadderTables.ModelPrefixes[ProjectModel.AppSettings.Model];
            Font font = this.grid.Font;
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
            for (int r = -1; r < this.coil.Rows.Count; r++)
            {
                string[] texts = r < 0 ? CoilHeaders : new string[]
                {
                    prefixes[0] + r.ToString(), this.coil.Rows[r][0].ToString(), this.coil.Rows[r][1].ToString(),
                    prefixes[1] + r.ToString(), this.coil.Rows[r][2].ToString(), this.coil.Rows[r][3].ToString()
                };
                int x = 0;
                int y = top + (r + 1) * CoilRowHeight;
                for (int c = 0; c < texts.Length; c++)
                {
                    Rectangle cell = new Rectangle(x, y, CoilWidths[c], CoilRowHeight);
                    g.DrawRectangle(Pens.Gray, cell);
                    g.DrawString(texts[c], font, Brushes.Black, cell, center);
                    x += CoilWidths[c];
                }
                this.rowBottoms.Add(y + CoilRowHeight);
            }
            }
        }
    }
}
